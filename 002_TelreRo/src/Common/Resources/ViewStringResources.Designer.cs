namespace TelreRo.Common.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ViewStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ViewStringResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TelreRo.Common.Resources.ViewStringResources", typeof(ViewStringResources).Assembly);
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
        
        internal static string CreatingDatabase {
            get {
                return ResourceManager.GetString("CreatingDatabase", resourceCulture);
            }
        }
        
        internal static string PleaseWaitDatabaseIsPrepared {
            get {
                return ResourceManager.GetString("PleaseWaitDatabaseIsPrepared", resourceCulture);
            }
        }
        
        internal static string PleaseWaitDatabaseUpdate {
            get {
                return ResourceManager.GetString("PleaseWaitDatabaseUpdate", resourceCulture);
            }
        }
        
        internal static string TheDatabaseUpdateScriptFailed {
            get {
                return ResourceManager.GetString("TheDatabaseUpdateScriptFailed", resourceCulture);
            }
        }
        
        internal static string UpdatingDatabase {
            get {
                return ResourceManager.GetString("UpdatingDatabase", resourceCulture);
            }
        }
    }
}
