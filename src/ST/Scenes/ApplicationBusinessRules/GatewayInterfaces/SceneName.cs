namespace ST.Scenes.ApplicationBusinessRules.GatewayInterfaces
{
    /// <summary>
    /// Names of the shared base scenes, which stay open across scene changes.
    /// </summary>
    public static class SceneName
    {
        public const string VcamCommonStaticScene = "VcamCommonStaticScene";
        public const string Namespace = "Namespace";
    }
}
