//------------------------------------------------------------------------------
// Strongly typed access to the program's images (Resources.resx), in the form of a Visual
// Studio resource designer file. The images are blank placeholders.
//------------------------------------------------------------------------------

namespace quaviVio.Properties {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("quaviVio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap smallwatch {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("smallwatch", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap print {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("print", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap plus {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap clone {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("clone", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap edit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap trash {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("trash", resourceCulture)));
            }
        }
    }
}
