/*
 * Operations a child document must provide: saving twice, printing three ways, closing.
 */
namespace TalneVo
{
    public interface IMdiChild
    {
        void Save();

        void SaveAs();

        void Print();

        void PrintQuick();

        void PrintPreview();

        void Close();
    }
}
