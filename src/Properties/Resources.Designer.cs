namespace ParkControl.Properties {
  using System;

  /// <summary>
  /// Strongly typed access to Properties/Resources.resx.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Resources {
    private static global::System.Resources.ResourceManager resourceMan;

    internal Resources() {
    }

    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (ReferenceEquals(resourceMan, null)) {
          resourceMan = new global::System.Resources.ResourceManager("ParkControl.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    internal static System.Drawing.Icon icon_parking {
      get {
        return ((System.Drawing.Icon)(ResourceManager.GetObject("icon_parking")));
      }
    }

    internal static System.Drawing.Bitmap arrow_right {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right")));
      }
    }

    internal static System.Drawing.Bitmap arrow_left_red {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_left_red")));
      }
    }

    internal static System.Drawing.Bitmap placa_bkg {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("placa_bkg")));
      }
    }

    internal static System.Drawing.Bitmap placa_bkg_checked {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("placa_bkg_checked")));
      }
    }

    internal static System.Drawing.Bitmap motorcyclist_icon {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("motorcyclist_icon")));
      }
    }

    internal static System.Drawing.Bitmap car_icon {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("car_icon")));
      }
    }

    internal static System.Drawing.Bitmap system_users {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("system_users")));
      }
    }

    internal static System.Drawing.Bitmap download {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download")));
      }
    }

    internal static System.Drawing.Bitmap edit_find22 {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit_find22")));
      }
    }

    internal static System.Drawing.Bitmap edit_delete22 {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit_delete22")));
      }
    }

    internal static System.Drawing.Bitmap printer {
      get {
        return ((System.Drawing.Bitmap)(ResourceManager.GetObject("printer")));
      }
    }
  }
}
