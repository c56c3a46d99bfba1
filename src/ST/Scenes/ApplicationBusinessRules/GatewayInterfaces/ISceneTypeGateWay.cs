/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace ST.Scenes.ApplicationBusinessRules.GatewayInterfaces
{
    public interface ISceneTypeGateWay
    {
    }
}
