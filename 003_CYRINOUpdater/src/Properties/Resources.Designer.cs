namespace CYRINO.Updater.Properties
{
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("CYRINO.Updater.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap LT_Banner_quer
		{
			get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LT_Banner_quer"))); }
		}
	}
}
