namespace DEMO.Utility.Services
{
    public interface IToolStripManagerService
    {
        /// <summary>Enables or disables the module's commands for the current node and selection.</summary>
        void Refresh();
    }
}
