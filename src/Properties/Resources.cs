/*
 * Wraps lazy access to the assembly's embedded "JsdLoader.Properties.Resources" resource set
 * through one cached ResourceManager, plus a Culture value that callers can set and read back. No
 * individual resource entries are exposed here.
 */
namespace JsdLoader.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs, then reused by every later call.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Stays null until Culture is assigned; this class only stores and returns it and never
        /// passes it to a lookup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
		
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
		
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
			get
            {
                // The check and store are not locked, so concurrent first calls may each build an
                // instance before one is kept.
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JsdLoader.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
		
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
