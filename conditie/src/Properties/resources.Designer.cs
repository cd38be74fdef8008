namespace conditie.Properties {
    /// <summary>
    ///   Een strikt getypte resourceklasse voor het uitvoeren van lokale aanpassingen van tekenreeksen.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door een klasse, zoals StronglyTypedResourceBuilder
    // met behulp van een tool zoals ResGen of Visual Studio.
    // Om een lid toe te voegen of te verwijderen moet het .ResX-bestand worden bewerkt met ResGen
    // opnieuw worden uitgevoerd, of moet het project opnieuw worden opgebouwd in Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen ResourceManager-instantie die door deze klasse wordt gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("conditie.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resourcebronzoekopdrachten die gebruikmaken van deze sterk getypte resourceklasse.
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
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage01 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69867), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage02 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69779), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage03 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69788), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage04 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69762), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage05 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69769), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage06 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69820), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage07 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(69794), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage08 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70486), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage09 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70492), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage10 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70478), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage11 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70520), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage12 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70510), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage13 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70505), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage14 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70426), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage15 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70412), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70450), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage17 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70458), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage18 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(4292), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage19 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70433), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage20 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70441), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage21 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70621), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage22 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70607), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage23 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70650), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage24 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70636), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage25 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70559), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage26 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70543), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage27 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70579), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage28 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70574), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage29 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70227), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage30 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70213), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage31 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70260), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage32 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70266), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage33 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70240), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage34 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70166), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage35 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70172), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage36 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70151), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage37 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70155), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage38 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70195), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoek een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ResourceImage39 {
            get {
                object obj = ResourceManager.GetObject(StringTable.cau(70181), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
