/// <summary>
/// Native requests a PluginParamBase carries to the platform side.
/// </summary>
public enum PluginAction
{
	Notice
}
