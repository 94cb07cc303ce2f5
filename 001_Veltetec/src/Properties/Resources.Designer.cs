namespace Veltetec.Properties {
    using System;

    /// <summary>
    /// Strongly typed access to the images in Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Veltetec.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap clip_close {
            get {
                object obj = ResourceManager.GetObject("clip_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clip_ok {
            get {
                object obj = ResourceManager.GetObject("clip_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clip_save {
            get {
                object obj = ResourceManager.GetObject("clip_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_close {
            get {
                object obj = ResourceManager.GetObject("userform_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_formimage {
            get {
                object obj = ResourceManager.GetObject("userform_formimage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_max {
            get {
                object obj = ResourceManager.GetObject("userform_max", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_min {
            get {
                object obj = ResourceManager.GetObject("userform_min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_normal {
            get {
                object obj = ResourceManager.GetObject("userform_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_tabdefault {
            get {
                object obj = ResourceManager.GetObject("userform_tabdefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_tabover {
            get {
                object obj = ResourceManager.GetObject("userform_tabover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap userform_titleimage {
            get {
                object obj = ResourceManager.GetObject("userform_titleimage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
