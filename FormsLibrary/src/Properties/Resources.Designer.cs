namespace FormsLibrary.Properties {
    using System;

    /// <summary>
    /// Строго типизированный класс ресурсов библиотеки форм (изображения кнопок и меню).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("FormsLibrary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Add {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Add", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddUser {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddUser", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Block_UnBlock {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Block_UnBlock", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Dismiss {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Dismiss", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Dismissed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Dismissed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Edit {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Edit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Exit {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Exit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Help_book_3d {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Help_book_3d", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Help_book_3d1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Help_book_3d1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Help_book_3d2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Help_book_3d2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Help_book_3d3 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Help_book_3d3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Help_book_3d5 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Help_book_3d5", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Log {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Log", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap MeetingReport {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MeetingReport", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Print {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Print", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Protect {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Protect", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Receive {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Receive", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Remove {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Remove", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Remove_all {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Remove_all", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Send {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Send", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Update {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Update", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Users {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Users", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap View {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("View", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap View1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("View1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap clear {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("clear", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap filter_16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("filter_16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap founders {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("founders", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap locked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("locked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap opened {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("opened", resourceCulture))); }
        }
    }
}
