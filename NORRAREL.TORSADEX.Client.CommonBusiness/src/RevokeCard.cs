/*
 * Generic wrapper that carries one payload of type T in its data property.
 */
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 取消订阅的请求
    /// </summary>
    public class RevokeCard<T>
    {
        public RevokeCard(T data)
        {
            this.data = data;
        }

        public T data { get; set; }
    }
}
