namespace DEMO.Utility.Services
{
    public interface IShowService
    {
        /// <summary>Shows the view modally in a form made from the style; returns when it closes.</summary>
        void Show(object view, IFormStyle style);

        /// <summary>Closes the top-most modal form, also one opened with a plain ShowDialog.</summary>
        void CloseActive();
    }
}
