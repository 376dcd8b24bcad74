namespace CyreRa.Properties {
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    
    
    /// <summary>
    ///   Uma classe de recurso de tipo de alta gerência, com tipo, destinada a pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute o utilitário ResGen
    // com o comando Visual Studio do projeto. Para obter mais informações, veja https://go.microsoft.com/fwlink/?LinkID=3231469
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyreRa.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta gerência.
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
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap aviso_vermelho {
            get {
                object obj = ResourceManager.GetObject("aviso_vermelho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap banner_default {
            get {
                object obj = ResourceManager.GetObject("banner_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap conectado {
            get {
                object obj = ResourceManager.GetObject("conectado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Desconectado {
            get {
                object obj = ResourceManager.GetObject("Desconectado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap erro_laranja {
            get {
                object obj = ResourceManager.GetObject("erro_laranja", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap erro_vermelho {
            get {
                object obj = ResourceManager.GetObject("erro_vermelho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap semsinal {
            get {
                object obj = ResourceManager.GetObject("semsinal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal0 {
            get {
                object obj = ResourceManager.GetObject("sinal0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal1 {
            get {
                object obj = ResourceManager.GetObject("sinal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal10 {
            get {
                object obj = ResourceManager.GetObject("sinal10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal11 {
            get {
                object obj = ResourceManager.GetObject("sinal11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal12 {
            get {
                object obj = ResourceManager.GetObject("sinal12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal13 {
            get {
                object obj = ResourceManager.GetObject("sinal13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal14 {
            get {
                object obj = ResourceManager.GetObject("sinal14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal15 {
            get {
                object obj = ResourceManager.GetObject("sinal15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal16 {
            get {
                object obj = ResourceManager.GetObject("sinal16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal17 {
            get {
                object obj = ResourceManager.GetObject("sinal17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal18 {
            get {
                object obj = ResourceManager.GetObject("sinal18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal19 {
            get {
                object obj = ResourceManager.GetObject("sinal19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal2 {
            get {
                object obj = ResourceManager.GetObject("sinal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal20 {
            get {
                object obj = ResourceManager.GetObject("sinal20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal21 {
            get {
                object obj = ResourceManager.GetObject("sinal21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal22 {
            get {
                object obj = ResourceManager.GetObject("sinal22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal23 {
            get {
                object obj = ResourceManager.GetObject("sinal23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal24 {
            get {
                object obj = ResourceManager.GetObject("sinal24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal25 {
            get {
                object obj = ResourceManager.GetObject("sinal25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal26 {
            get {
                object obj = ResourceManager.GetObject("sinal26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal27 {
            get {
                object obj = ResourceManager.GetObject("sinal27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal28 {
            get {
                object obj = ResourceManager.GetObject("sinal28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal29 {
            get {
                object obj = ResourceManager.GetObject("sinal29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal3 {
            get {
                object obj = ResourceManager.GetObject("sinal3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal30 {
            get {
                object obj = ResourceManager.GetObject("sinal30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal31 {
            get {
                object obj = ResourceManager.GetObject("sinal31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal4 {
            get {
                object obj = ResourceManager.GetObject("sinal4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal5 {
            get {
                object obj = ResourceManager.GetObject("sinal5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal6 {
            get {
                object obj = ResourceManager.GetObject("sinal6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal7 {
            get {
                object obj = ResourceManager.GetObject("sinal7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal8 {
            get {
                object obj = ResourceManager.GetObject("sinal8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinal9 {
            get {
                object obj = ResourceManager.GetObject("sinal9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sinsenal {
            get {
                object obj = ResourceManager.GetObject("sinsenal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um Bitmap localizado semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap superbanner {
            get {
                object obj = ResourceManager.GetObject("superbanner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
