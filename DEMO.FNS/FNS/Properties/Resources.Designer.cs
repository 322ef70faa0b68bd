namespace FNS.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FNS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap AllDocuments16x16 {
            get {
                object obj = ResourceManager.GetObject("AllDocuments16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на CONFIRM.
        /// </summary>
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Detailed16x16 {
            get {
                object obj = ResourceManager.GetObject("Detailed16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Filter16x16 {
            get {
                object obj = ResourceManager.GetObject("Filter16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Folder {
            get {
                object obj = ResourceManager.GetObject("Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_Step_Wizard {
            get {
                object obj = ResourceManager.GetObject("Ion_Step_Wizard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_Step_Wizard_1 {
            get {
                object obj = ResourceManager.GetObject("Ion_Step_Wizard_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_Step_Wizard_2 {
            get {
                object obj = ResourceManager.GetObject("Ion_Step_Wizard_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_Step_Wizard_3 {
            get {
                object obj = ResourceManager.GetObject("Ion_Step_Wizard_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_Step_Wizard_3_0 {
            get {
                object obj = ResourceManager.GetObject("Ion_Step_Wizard_3_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_Step_Wizard_31 {
            get {
                object obj = ResourceManager.GetObject("Ion_Step_Wizard_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ion_step_Wizard_4 {
            get {
                object obj = ResourceManager.GetObject("Ion_step_Wizard_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на IZV.
        /// </summary>
        internal static string Izv {
            get {
                return ResourceManager.GetString("Izv", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Ordinal16x16 {
            get {
                object obj = ResourceManager.GetObject("Ordinal16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap otvet_NO {
            get {
                object obj = ResourceManager.GetObject("otvet_NO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PRIEM.
        /// </summary>
        internal static string Receipt {
            get {
                return ResourceManager.GetString("Receipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ на отправку.
        /// </summary>
        internal static string Report_03032014_095025 {
            get {
                return ResourceManager.GetString("Report_03032014_095025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на tmpC60.
        /// </summary>
        internal static string tmpC60 {
            get {
                return ResourceManager.GetString("tmpC60", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap вложить {
            get {
                object obj = ResourceManager.GetObject("вложить", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ИОН_АктСверки {
            get {
                object obj = ResourceManager.GetObject("ИОН_АктСверки", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ИОН_Выписка_операций {
            get {
                object obj = ResourceManager.GetObject("ИОН_Выписка_операций", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ИОН_О_исполнениии {
            get {
                object obj = ResourceManager.GetObject("ИОН_О_исполнениии", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ИОН_О_состоянии_налогов {
            get {
                object obj = ResourceManager.GetObject("ИОН_О_состоянии_налогов", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ИОН_перечень_бух {
            get {
                object obj = ResourceManager.GetObject("ИОН_перечень_бух", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap квитанция_о_приеме_фнс {
            get {
                object obj = ResourceManager.GetObject("квитанция_о_приеме_фнс", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap шаблон {
            get {
                object obj = ResourceManager.GetObject("шаблон", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
