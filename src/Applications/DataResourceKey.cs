using System;

namespace CampaignEditor.Applications
{
    /// <summary>
    /// DataResourceのラッパークラスです。
    /// ハッシュなどが定義されていないので必要に応じて実装します。
    /// </summary>
    public class DataResourceKey : IEquatable<DataResourceKey> {

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="resource"></param>
        public DataResourceKey(DataResource resource) {
            this.Resource = resource;
            // -1 marks a key with no account. Equals ignores AccountId unless the resource is
            // Account, so this value never affects equality.
            this.AccountId = -1;
        }
        public DataResourceKey(long accountId) {
            this.Resource = DataResource.Account;
            this.AccountId = accountId;
        }

        /// <summary>
        /// このインスタンスが表すデータのリソースを取得します。
        /// </summary>
        public DataResource Resource { get; }

        /// <summary>
        /// データリソースがアカウントである場合だけ設定されるデータのアカウントID
        /// </summary>
        public long AccountId { get; }

        /// <summary>
        /// このインスタンスの文字列型表現を取得します。
        /// </summary>
        /// <returns>このインスタンスの文字列表現</returns>
        public string DisplayText {
            // Account keys render as the resource name, a space and the id. Other keys end with
            // the space alone.
            get { return $"{Resource} {(Resource == DataResource.Account ? AccountId.ToString() : "")}"; }
        }

        /// <summary>
        /// 指定したリソースのキーと現在のインスタンスを等値比較します。戻り値は等しければ true。
        /// </summary>
        /// <param name="other">現在のオブジェクトを比較するオブジェクト</param>
        /// <returns>other パラメーターと現在のオブジェクトが等しい場合は true。それ以外の場合は、false。</returns>
        public bool Equals(DataResourceKey other) {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Two Account keys are equal only when their ids also match. All other keys compare by
            // resource alone.
            return Resource == other.Resource && (Resource != DataResource.Account || AccountId == other.AccountId);
        }

        /// <summary>
        /// 指定したオブジェクトと現在のオブジェクトを等値比較します。
        /// </summary>
        /// <returns>
        /// 等値の場合はtrue、それ以外はfalse 
        /// </returns>
        /// <param name="obj">比較に指定するオブジェクト</param>
        public override bool Equals(object obj) {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The exact type check stops a subclass instance from comparing equal to a base
            // instance.
            if (obj.GetType() != GetType())
                return false;
            return Equals((DataResourceKey)obj);
        }

        /// <summary>
        /// 現在のインスタンスのハッシュ コード (32 ビット符号付き整数) として機能するデータを保持している即値を取得します。
        /// </summary>
        /// <returns>現在のインスタンスのハッシュ コード</returns>
        public override int GetHashCode() {
            // The hash uses only the resource, which is consistent with Equals. Account keys for
            // different accounts share a hash, so Equals keeps them apart in hashed collections.
            return (int)Resource;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>左辺 が右辺に等しい場合は true。その他の場合は false。</returns>
        /// <param name="left">比較するオブジェクトの左辺</param>
        /// <param name="right">比較するオブジェクトの右辺</param>
        public static bool operator ==(DataResourceKey left, DataResourceKey right) {
            // The static object.Equals handles nulls and then calls the override. Using == here
            // would call this operator again without end.
            return Equals(left, right);
        }

        /// <summary>
        /// 2つのインスタンスが等しくないかどうかを判断します。
        /// </summary>
        /// <returns>left が right に等しくない場合は true。その他の場合は false。</returns>
        /// <param name="left">比較するオブジェクトの左辺</param>
        /// <param name="right">比較するオブジェクトの右辺</param>
        public static bool operator !=(DataResourceKey left, DataResourceKey right) {
            return !Equals(left, right);
        }
    }
}
