/*
 * Builds the fixed courier list once, grouped by letter, and binds those groups to a long list
 * selector.
 */
using Microsoft.Phone.Controls;

namespace CallExpress
{
    //快递类型的数据，按拼音首字母分组
    public class KuaidiTypeData
    {
        /// <summary>
        /// Each entry splits on spaces into name, code and letter, so none may hold a space; "EMS
        /// ems E" gives EMS, ems, group E, and GroupBy keeps first-seen order.
        /// </summary>
        public static readonly List<KuaidiGroup> Groups = new[]
        {
            "百世快递 huitongkuaidi B", "德邦物流 debangwuliu D", "EMS ems E", "京东快递 jd J", "申通快递 shentong S",
            "顺丰快递 shunfeng S", "天天快递 tiantian T", "圆通快递 yuantong Y", "韵达快递 yunda Y", "宅急送 zhaijisong Z",
            "中通快递 zhongtong Z"
        }.Select(k => k.Split(' ')).GroupBy(k => k[2], k => new KuaidiType { KuaidiName = k[0], KuaidiCode = k[1] })
            .Select(g => new KuaidiGroup(g.Key, g)).ToList();

        /// <summary>
        /// Constructing this only binds the shared static Groups as the selector's source.
        /// </summary>
        public KuaidiTypeData(LongListSelector selector)
        {
            selector.ItemsSource = Groups;
        }
    }

    //一组快递，显示为它的字母
    public class KuaidiGroup(string letter, IEnumerable<KuaidiType> kuaidis) : List<KuaidiType>(kuaidis)
    {
        public override string ToString()
        {
            return letter;
        }
    }
}
