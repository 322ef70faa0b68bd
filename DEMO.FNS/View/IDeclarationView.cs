using System.Windows.Forms;

namespace DEMO.FNS.View
{
    /// <summary>
    /// Декларация
    /// </summary>
    public interface IDeclarationView
    {
        /// <summary>
        /// Панель
        /// </summary>
        Panel panel { get; }

        /// <summary>
        /// Кнопка добавления файла
        /// </summary>
        ToolStripButton buttonAddFile { get; }

        /// <summary>
        /// Просмотр файла
        /// </summary>
        PictureBox pictureBox { get; }

        /// <summary>
        /// Кнопка файл
        /// </summary>
        Button file { get; }

        /// <summary>
        /// Кнопка титульный лист
        /// </summary>
        Button title { get; }

        /// <summary>
        /// Кнопка раздел1
        /// </summary>
        Button razdel1 { get; }

        /// <summary>
        /// Кнопка раздел2
        /// </summary>
        Button razdel2 { get; }

        /// <summary>
        /// Кнопка раздел3
        /// </summary>
        Button razdel3 { get; }
    }
}
