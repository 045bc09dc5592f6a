namespace FiletorM.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzate per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FiletorM.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap centro {
            get {
                object obj = ResourceManager.GetObject("centro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap destra {
            get {
                object obj = ResourceManager.GetObject("destra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap filet01 {
            get {
                object obj = ResourceManager.GetObject("filet01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap filet03 {
            get {
                object obj = ResourceManager.GetObject("filet03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap filet04 {
            get {
                object obj = ResourceManager.GetObject("filet04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap filet05 {
            get {
                object obj = ResourceManager.GetObject("filet05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap filet06 {
            get {
                object obj = ResourceManager.GetObject("filet06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap filet111 {
            get {
                object obj = ResourceManager.GetObject("filet111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a {&quot;appId&quot;: &quot;APP_ID&quot;, &quot;filetorDbDef03&quot;: &quot;Rel=1.02.02&quot;, &quot;filetorDbDef11&quot;: &quot;Tab=OPTIONS&quot;, &quot;filetorDbDef17&quot;: &quot;From=1423802400000&quot;, &quot;filetorDbDef18&quot;: &quot;Signature=SIGNATURE&quot;, &quot;filetorDbDef19&quot;: &quot;Max=62017200000&quot;}.
        /// </summary>
        public static string filetordb {
            get {
                return ResourceManager.GetString("filetordb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap glyphicons_196_circle_info {
            get {
                object obj = ResourceManager.GetObject("glyphicons-196-circle-info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap glyphicons_341_globe {
            get {
                object obj = ResourceManager.GetObject("glyphicons-341-globe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap glyphicons_389_exit {
            get {
                object obj = ResourceManager.GetObject("glyphicons-389-exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap glyphicons_45_keys {
            get {
                object obj = ResourceManager.GetObject("glyphicons-45-keys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap glyphicons_envelope {
            get {
                object obj = ResourceManager.GetObject("glyphicons-envelope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap glyphicons_home {
            get {
                object obj = ResourceManager.GetObject("glyphicons-home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap logobralarex_260_x_58 {
            get {
                object obj = ResourceManager.GetObject("logobralarex_260_x_58", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap sinistra {
            get {
                object obj = ResourceManager.GetObject("sinistra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
