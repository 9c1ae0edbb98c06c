namespace CysavexFormsLocalization
{
    /// <summary>
    /// An item or control that redraws its own texts when the language is switched.
    /// </summary>
    public interface ITranslatable
    {
        void OnTranslate();
    }
}
