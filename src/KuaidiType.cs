/*
 * Pairs a courier's display name with the code that pages use to look it up.
 */
namespace CallExpress
{
    //快递类型
    public class KuaidiType
    {
        public string KuaidiName { get; set; }
        public string KuaidiCode { get; set; }

        //列表按名称显示快递
        public override string ToString()
        {
            return this.KuaidiName;
        }
    }
}
