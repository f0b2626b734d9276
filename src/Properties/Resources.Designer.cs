namespace PLC.MainForm.Properties {
	/// <summary>
	/// Typed accessors over the assembly's embedded resources.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

	internal class Resources {

		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Null means lookups use the current UI culture.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// Created lazily on first use without a lock, so concurrent first calls may each
				// build one; the last one stored is kept.
				if ((resourceMan == null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PLC.MainForm.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static System.Drawing.Bitmap 人员_people {
			get {
				object obj = ResourceManager.GetObject("人员_people", resourceCulture);
				// Yields null for a missing key; a resource that is not a bitmap throws here.
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap 人员右_people_right {
			get {
				// Keys keep hyphens while property names use underscores, so the string must match
				// the resource key exactly.
				object obj = ResourceManager.GetObject("人员右_people-right", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap 人员左_people_left {
			get {
				object obj = ResourceManager.GetObject("人员左_people-left", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap 智能门锁_electronic_door_lock {
			get {
				object obj = ResourceManager.GetObject("智能门锁_electronic-door-lock", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap 身份证_id_card_h {
			get {
				object obj = ResourceManager.GetObject("身份证_id-card-h", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap 钥匙_key {
			get {
				object obj = ResourceManager.GetObject("钥匙_key", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
