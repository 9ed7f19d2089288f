namespace MDS7.Properties {
    /// <summary>
    ///   指定された型を厳密に型指定するリソース クラスなどです。 
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に 
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MDS7.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対してオーバーライドします。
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
        ///   System.IO.UnmanagedMemoryStream に型指定された bell1 のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream bell1 {
            get {
                return ResourceManager.GetStream("bell1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定された bell2 のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream bell2 {
            get {
                return ResourceManager.GetStream("bell2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定された bell3 のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream bell3 {
            get {
                return ResourceManager.GetStream("bell3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定された bell5 のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream bell5 {
            get {
                return ResourceManager.GetStream("bell5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   report に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string report {
            get {
                return ResourceManager.GetString("report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   report2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string report2 {
            get {
                return ResourceManager.GetString("report2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定された sin400Hz のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream sin400Hz {
            get {
                return ResourceManager.GetStream("sin400Hz", resourceCulture);
            }
        }
    }
}
