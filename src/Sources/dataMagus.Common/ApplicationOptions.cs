/*
 * Holds the user's drawing options (a font for element text, an element fill colour and a line
 * colour) in one shared settings instance. The box notations read these from Default on every
 * measure and draw, so a changed value shows on the next paint. Each default is text that the
 * settings system converts to a Font or a Color.
 */
using System.Configuration;
using System.Drawing;

namespace dataMagus.Common
{
	public sealed class ApplicationOptions : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that access to its settings is locked across threads.
		/// </summary>
		private static ApplicationOptions _default = (ApplicationOptions)Synchronized(new ApplicationOptions());
		
		public static ApplicationOptions Default
		{
			get
			{
				return _default;
			}
		}
		
		/// <summary>Sets every value before saving: Mono writes a setting still at its default as empty.</summary>
		public override void Save()
		{
			ElementFont = ElementFont;
			ElementColor = ElementColor;
			LineColor = LineColor;
			base.Save();
		}
		
		[UserScopedSetting, DefaultSettingValue("Arial, 9pt")]
		public Font ElementFont
		{
			get { return (Font)this["ElementFont"]; }
			set { this["ElementFont"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("LightYellow")]
		public Color ElementColor
		{
			get { return (Color)this["ElementColor"]; }
			set { this["ElementColor"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("DarkBlue")]
		public Color LineColor
		{
			get { return (Color)this["LineColor"]; }
			set { this["LineColor"] = value; }
		}
	}
}
