namespace DaoLiteMappingTool.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DaoLiteMappingTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        /// <summary>
        ///   Looks up a localized string similar to newuser@localhost.
        /// </summary>
        internal static string EmailNewUserRecever {
            get {
                return ResourceManager.GetString("EmailNewUserRecever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mappingtool@localhost.
        /// </summary>
        internal static string EmailSenderFrom {
            get {
                return ResourceManager.GetString("EmailSenderFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to localhost.
        /// </summary>
        internal static string EmailSenderHost {
            get {
                return ResourceManager.GetString("EmailSenderHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the foreign key column..
        /// </summary>
        internal static string FKTableColumnNone {
            get {
                return ResourceManager.GetString("FKTableColumnNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a table..
        /// </summary>
        internal static string FKTableNone {
            get {
                return ResourceManager.GetString("FKTableNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the reference table..
        /// </summary>
        internal static string FKTargetTableNone {
            get {
                return ResourceManager.GetString("FKTargetTableNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This foreign key already exists..
        /// </summary>
        internal static string FKTheSameError {
            get {
                return ResourceManager.GetString("FKTheSameError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The classes have been written to {0}..
        /// </summary>
        internal static string GenerateDone {
            get {
                return ResourceManager.GetString("GenerateDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the increment column..
        /// </summary>
        internal static string KeyGenIncIdIsNull {
            get {
                return ResourceManager.GetString("KeyGenIncIdIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the increment table..
        /// </summary>
        internal static string KeyGenIncIsNull {
            get {
                return ResourceManager.GetString("KeyGenIncIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the tablename column..
        /// </summary>
        internal static string KeyGenIncTableIsNull {
            get {
                return ResourceManager.GetString("KeyGenIncTableIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the value column..
        /// </summary>
        internal static string KeyGenIncValueIsNull {
            get {
                return ResourceManager.GetString("KeyGenIncValueIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a sequence name..
        /// </summary>
        internal static string KeyGenSeqNameIsNull {
            get {
                return ResourceManager.GetString("KeyGenSeqNameIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DaoLite Mapping Tool.
        /// </summary>
        internal static string MessageBoxTitle {
            get {
                return ResourceManager.GetString("MessageBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New user: {0} {1} &lt;{2}&gt;.
        /// </summary>
        internal static string NewUserEmailTitleFormatString {
            get {
                return ResourceManager.GetString("NewUserEmailTitleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The class {0} already has a member named {1}. Skip this relation and go on? (No stops the generation.).
        /// </summary>
        internal static string RelationNameConflict {
            get {
                return ResourceManager.GetString("RelationNameConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose the folder to save the classes in..
        /// </summary>
        internal static string SavePathIsNull {
            get {
                return ResourceManager.GetString("SavePathIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in your first name, last name and e-mail..
        /// </summary>
        internal static string UserInfoIsNull {
            get {
                return ResourceManager.GetString("UserInfoIsNull", resourceCulture);
            }
        }
    }
}
