/*
 * Lets an implementing object expose and replace the raw server response data it holds.
 */
namespace Solnoren.Framework.Model.VO
{
    public interface IServerResponseRawData
    {
        RestfulResponseData ServerResponseRawData { get; set; }
    }    

}
