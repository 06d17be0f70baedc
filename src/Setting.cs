using System;
using System.Globalization;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A value kept in PlayerPrefs under its key; the default stands until a value is set.
	/// </summary>
	public class Setting<T>
	{
		readonly string Key;
		readonly T DefaultValue;

		public Setting(string key, T defaultValue)
		{
			Key = key;
			DefaultValue = defaultValue;
		}

		public T Value
		{
			get
			{
				if (!PlayerPrefs.HasKey(Key))
				{
					return DefaultValue;
				}
				return (T)Convert.ChangeType(PlayerPrefs.GetString(Key), typeof(T), CultureInfo.InvariantCulture);
			}
			set { PlayerPrefs.SetString(Key, Convert.ToString(value, CultureInfo.InvariantCulture)); }
		}
	}
}
