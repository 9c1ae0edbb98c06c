using System.Text.RegularExpressions;

namespace Reader_CN_Generator.Models
{
    /// <summary>
    /// A numbered batch of custom names: the run of '#' in the pattern is filled with the serial
    /// number start + index * step, padded with zeros to the length of the run ("TAG-####" gives
    /// "TAG-0001", "TAG-0002", ...).
    /// </summary>
    public class Batch
    {
        public delegate void BatchFinishedEventHandler(object sender);

        public event BatchFinishedEventHandler BatchFinished;

        private readonly int startValue;
        private readonly string pattern;
        private readonly int stepSize;

        public Batch(int startValue, int size, string pattern, int stepSize)
        {
            this.startValue = startValue;
            this.Size = size;
            this.pattern = pattern;
            this.stepSize = stepSize;
        }

        /// <summary>
        /// The number of names handed out so far.
        /// </summary>
        public int CurrentIndex { get; private set; }

        public int Size { get; private set; }

        public string GetNextName()
        {
            int serial = startValue + CurrentIndex * stepSize;
            CurrentIndex++;
            return Regex.Replace(pattern, "#+", m => serial.ToString().PadLeft(m.Length, '0'));
        }

        /// <summary>
        /// Raises BatchFinished once every name of the batch has been handed out.
        /// </summary>
        public void CheckEndOfBatch()
        {
            if (CurrentIndex >= Size)
            {
                BatchFinished?.Invoke(this);
            }
        }
    }
}
