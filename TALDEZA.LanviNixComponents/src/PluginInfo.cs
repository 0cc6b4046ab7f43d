namespace TALDEZA.LanviNixComponents
{
	/// <summary>
	/// The information a plug-in declares about itself in its PluginInfo table.
	/// </summary>
	public class PluginInfo
	{
		public string Name { get; set; }
		public string Version { get; set; }
		public string Id { get; set; }
		public string Description { get; set; }
	}
}
