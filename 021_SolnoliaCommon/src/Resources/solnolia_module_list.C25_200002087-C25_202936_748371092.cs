namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // この厳密に型指定されたクラスは、ResGen または Visual Studio などのツールによって StronglyTypedResourceBuilder
    // クラスを使用して自動的に生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class solnolia_module_list {
        
        /// <summary>
        ///   Audit2 Pro のローカル データベース と他のすべてのローカルのフォルダ内のファイルの整合性チェックを行う
        ///   に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002087___Name {
            get {
                return ResourceManager.GetString("C25___200002087___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バリデーション に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002087___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002087___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ツール に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002088___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002088___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   欲しいモジュールをローカルに持って来て、オンラインキーも要求できる に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002088___Name {
            get {
                return ResourceManager.GetString("C25___200002088___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モジュールリストベータ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002088___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002088___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セットアップ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002760___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002760___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002760___Name {
            get {
                return ResourceManager.GetString("C25___200002760___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002761___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002761___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ・URL設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002761___Name {
            get {
                return ResourceManager.GetString("C25___200002761___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002761___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002761___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002762___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002762___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ・URL設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002762___Name {
            get {
                return ResourceManager.GetString("C25___200002762___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IEと同じプロキシ情報リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002762___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002762___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002763___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002763___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ・URL設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002763___Name {
            get {
                return ResourceManager.GetString("C25___200002763___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002764___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002764___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定のブラウザのプロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002764___Name {
            get {
                return ResourceManager.GetString("C25___200002764___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002765___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002765___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ・URL設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002765___Name {
            get {
                return ResourceManager.GetString("C25___200002765___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注記 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002821___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002821___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Microsoft Edge のプロキシ設定リスト
        ///
        ///Edgeのプロキシ設定は規定のブラウザの設定を引き継ぎます。(Chromeとほぼ同じ)
        ///特別に設定されている場合は、 規定のブラウザのプロキシ設定リスト リストを開いて下さい。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002821___Name {
            get {
                return ResourceManager.GetString("C25___200002821___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002821___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002821___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002824___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002824___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Internet Explorer のプロキシリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002824___Name {
            get {
                return ResourceManager.GetString("C25___200002824___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002824___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002824___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002825___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002825___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Firefox のプロキシ情報リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002825___Name {
            get {
                return ResourceManager.GetString("C25___200002825___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002825___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002825___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002826___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002826___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Google Chrome のプロキシリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002826___Name {
            get {
                return ResourceManager.GetString("C25___200002826___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002826___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002826___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップデートリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002827___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002827___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Audit2 Pro のアップデートリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002827___Name {
            get {
                return ResourceManager.GetString("C25___200002827___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002827___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002827___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップデートリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002828___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002828___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカルデータベースの再計算リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002828___Name {
            get {
                return ResourceManager.GetString("C25___200002828___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002828___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002828___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002995___MainGroup {
            get {
                return ResourceManager.GetString("C25___200002995___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Audit2 Pro の旧バージョンを起動実行するリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002995___Name {
            get {
                return ResourceManager.GetString("C25___200002995___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200002995___SubGroup {
            get {
                return ResourceManager.GetString("C25___200002995___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Internet Options リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____0___Name {
            get {
                return ResourceManager.GetString("C25___200008____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____1___Name {
            get {
                return ResourceManager.GetString("C25___200008____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____10___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME中継サーバー プロキシリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____10___Name {
            get {
                return ResourceManager.GetString("C25___200008____10___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____11___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____11___Name {
            get {
                return ResourceManager.GetString("C25___200008____11___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____11___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____12___Name {
            get {
                return ResourceManager.GetString("C25___200008____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____13___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____13___Name {
            get {
                return ResourceManager.GetString("C25___200008____13___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____13___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____14___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____14___Name {
            get {
                return ResourceManager.GetString("C25___200008____14___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____14___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____15___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____15___Name {
            get {
                return ResourceManager.GetString("C25___200008____15___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____15___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____16___Name {
            get {
                return ResourceManager.GetString("C25___200008____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____17___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____17___Name {
            get {
                return ResourceManager.GetString("C25___200008____17___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テンプレートの別のID入力欄を使用する に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グループ情報がないJトラストは実行できないリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____2___Name {
            get {
                return ResourceManager.GetString("C25___200008____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____24___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME Server プロキシ選択ダイアログ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____24___Name {
            get {
                return ResourceManager.GetString("C25___200008____24___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____25___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME Server プロキシ情報リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____25___Name {
            get {
                return ResourceManager.GetString("C25___200008____25___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グループ設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行可能 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____3___Name {
            get {
                return ResourceManager.GetString("C25___200008____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____31___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続エラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____31___Name {
            get {
                return ResourceManager.GetString("C25___200008____31___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____31___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルビューワー プロキシリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____7___Name {
            get {
                return ResourceManager.GetString("C25___200008____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____8___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME自身のプロキシ情報リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____8___Name {
            get {
                return ResourceManager.GetString("C25___200008____8___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008____9___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Advanced に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____9___Name {
            get {
                return ResourceManager.GetString("C25___200008____9___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008___MainGroup {
            get {
                return ResourceManager.GetString("C25___200008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定ブラウザのプロキシ情報リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008___Name {
            get {
                return ResourceManager.GetString("C25___200008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200008___SubGroup {
            get {
                return ResourceManager.GetString("C25___200008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____10___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   i18n Strings の再読み込み に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____10___Name {
            get {
                return ResourceManager.GetString("C25___200009____10___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____12___Name {
            get {
                return ResourceManager.GetString("C25___200009____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定Ｌｉｓｔ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____16___Name {
            get {
                return ResourceManager.GetString("C25___200009____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____20___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定Ｌｉｓｔ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____20___Name {
            get {
                return ResourceManager.GetString("C25___200009____20___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____20___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____21___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____21___Name {
            get {
                return ResourceManager.GetString("C25___200009____21___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____21___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____22___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____22___Name {
            get {
                return ResourceManager.GetString("C25___200009____22___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____22___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____24___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   資料の表紙更新 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____24___Name {
            get {
                return ResourceManager.GetString("C25___200009____24___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____29___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   task26288  OME保存先結合2023.04.11 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____29___Name {
            get {
                return ResourceManager.GetString("C25___200009____29___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____29___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスを起動する に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____3___Name {
            get {
                return ResourceManager.GetString("C25___200009____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザー対話式メンテナンス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____5___Name {
            get {
                return ResourceManager.GetString("C25___200009____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009___MainGroup {
            get {
                return ResourceManager.GetString("C25___200009___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OMEへの編集禁止パスワードの追記 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009___Name {
            get {
                return ResourceManager.GetString("C25___200009___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200009___SubGroup {
            get {
                return ResourceManager.GetString("C25___200009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME データ取得 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___200010____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分印刷 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____1___Name {
            get {
                return ResourceManager.GetString("C25___200010____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___200010____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME 資料と言う取得 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C25___200010____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定参照 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____2___Name {
            get {
                return ResourceManager.GetString("C25___200010____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C25___200010____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OME データ取得 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C25___200010____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分印刷 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____7___Name {
            get {
                return ResourceManager.GetString("C25___200010____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C25___200010____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーバー設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010___MainGroup {
            get {
                return ResourceManager.GetString("C25___200010___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データベースリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010___Name {
            get {
                return ResourceManager.GetString("C25___200010___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200010___SubGroup {
            get {
                return ResourceManager.GetString("C25___200010___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定_RAS接続 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200051___MainGroup {
            get {
                return ResourceManager.GetString("C25___200051___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASクライアントでOMEサーバーに接続する に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200051___Name {
            get {
                return ResourceManager.GetString("C25___200051___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200051___SubGroup {
            get {
                return ResourceManager.GetString("C25___200051___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定_RAS接続 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200061___MainGroup {
            get {
                return ResourceManager.GetString("C25___200061___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASクライアントでOMEサーバーの保存先を取得する に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200061___Name {
            get {
                return ResourceManager.GetString("C25___200061___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200061___SubGroup {
            get {
                return ResourceManager.GetString("C25___200061___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASClientのブラウザの設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200168___Description {
            get {
                return ResourceManager.GetString("C25___200168___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定_URLリスト の中で RAS に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200168___MainGroup {
            get {
                return ResourceManager.GetString("C25___200168___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASClientのブラウザの設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200168___Name {
            get {
                return ResourceManager.GetString("C25___200168___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200168___SubGroup {
            get {
                return ResourceManager.GetString("C25___200168___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200169___Description {
            get {
                return ResourceManager.GetString("C25___200169___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定_URLリスト の中で RAS に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200169___MainGroup {
            get {
                return ResourceManager.GetString("C25___200169___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASClientのブラウザの設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200169___Name {
            get {
                return ResourceManager.GetString("C25___200169___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200169___SubGroup {
            get {
                return ResourceManager.GetString("C25___200169___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASClientの中継サーバーのWebサーバーのプロキシ情報設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200170___Description {
            get {
                return ResourceManager.GetString("C25___200170___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定_URLリスト の中で RAS に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200170___MainGroup {
            get {
                return ResourceManager.GetString("C25___200170___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RASClientの中継サーバーのWebサーバーのプロキシ情報設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200170___Name {
            get {
                return ResourceManager.GetString("C25___200170___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___200170___SubGroup {
            get {
                return ResourceManager.GetString("C25___200170___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201000___MainGroup {
            get {
                return ResourceManager.GetString("C25___201000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        ///変更リスト等は、統合関係に併合させて下さい。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201000___Name {
            get {
                return ResourceManager.GetString("C25___201000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201000___SubGroup {
            get {
                return ResourceManager.GetString("C25___201000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201001___MainGroup {
            get {
                return ResourceManager.GetString("C25___201001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グループの統合操作リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201001___Name {
            get {
                return ResourceManager.GetString("C25___201001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201001___SubGroup {
            get {
                return ResourceManager.GetString("C25___201001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201002___MainGroup {
            get {
                return ResourceManager.GetString("C25___201002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201002___Name {
            get {
                return ResourceManager.GetString("C25___201002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201002___SubGroup {
            get {
                return ResourceManager.GetString("C25___201002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201003___MainGroup {
            get {
                return ResourceManager.GetString("C25___201003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BE/BEIRO 連続作業リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201003___Name {
            get {
                return ResourceManager.GetString("C25___201003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201003___SubGroup {
            get {
                return ResourceManager.GetString("C25___201003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合グループリスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201004___MainGroup {
            get {
                return ResourceManager.GetString("C25___201004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BE/BEIRO 連続作業リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201004___Name {
            get {
                return ResourceManager.GetString("C25___201004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201004___SubGroup {
            get {
                return ResourceManager.GetString("C25___201004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーバー関係_グループ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201005___MainGroup {
            get {
                return ResourceManager.GetString("C25___201005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BE/BEIRO 連続作業リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201005___Name {
            get {
                return ResourceManager.GetString("C25___201005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___201005___SubGroup {
            get {
                return ResourceManager.GetString("C25___201005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____0___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム言語設定切り替え に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____0___Name {
            get {
                return ResourceManager.GetString("C25___202930____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____0___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Jtrust Email Valid Domain Regist に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールドメイン登録 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____1___Name {
            get {
                return ResourceManager.GetString("C25___202930____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____2___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PJAPPSCREENをクリックしないようにして作業途中に止まった時に再実行できるようにする に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____2___Name {
            get {
                return ResourceManager.GetString("C25___202930____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____2___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____3___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PJPos Ver2.0 Order Detail GUIの有効化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____3___Name {
            get {
                return ResourceManager.GetString("C25___202930____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____3___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____4___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   利便性向上 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____4___Name {
            get {
                return ResourceManager.GetString("C25___202930____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____4___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____4___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____5___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check Import ステップの利便性向上 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____5___Name {
            get {
                return ResourceManager.GetString("C25___202930____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____5___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____7___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル情報結合 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____7___Name {
            get {
                return ResourceManager.GetString("C25___202930____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930____7___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930___MainGroup {
            get {
                return ResourceManager.GetString("C25___202930___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公認会計士が設定するもの に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930___Name {
            get {
                return ResourceManager.GetString("C25___202930___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定(システム設定) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202930___SubGroup {
            get {
                return ResourceManager.GetString("C25___202930___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______748362163___Description {
            get {
                return ResourceManager.GetString("C25___202936_____-748362163___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______748362163___MainGroup {
            get {
                return ResourceManager.GetString("C25___202936_____-748362163___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定　リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______748362163___Name {
            get {
                return ResourceManager.GetString("C25___202936_____-748362163___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定(システム設定) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______748362163___SubGroup {
            get {
                return ResourceManager.GetString("C25___202936_____-748362163___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______999720373___Description {
            get {
                return ResourceManager.GetString("C25___202936_____-999720373___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______999720373___MainGroup {
            get {
                return ResourceManager.GetString("C25___202936_____-999720373___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______999720373___Name {
            get {
                return ResourceManager.GetString("C25___202936_____-999720373___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   統合設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936______999720373___SubGroup {
            get {
                return ResourceManager.GetString("C25___202936_____-999720373___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936_____748371092___Description {
            get {
                return ResourceManager.GetString("C25___202936_____748371092___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム設定リスト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string C25___202936_____748371092___MainGroup {
            get {
                return ResourceManager.GetString("C25___202936_____748371092___MainGroup", resourceCulture);
            }
        }
    }
}
