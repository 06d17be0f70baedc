// Part of the Unity engine stand-in: a material keeps its colors and textures by property name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		private Dictionary<string, Color> Colors = new Dictionary<string, Color>();
		private Dictionary<string, Texture> Textures = new Dictionary<string, Texture>();

		/// <summary>
		/// Unity's Material has no parameterless constructor and needs a shader; this stub keeps no
		/// shader.
		/// </summary>
		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			Colors = new Dictionary<string, Color>(source.Colors);
			Textures = new Dictionary<string, Texture>(source.Textures);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public void SetColor(string name, Color value) { Colors[name] = value; }
		public Color GetColor(string name) { return Colors.TryGetValue(name, out var c) ? c : Color.white; }
		public void SetTexture(string name, Texture value) { Textures[name] = value; }
		public Texture GetTexture(string name) { return Textures.TryGetValue(name, out var t) ? t : null; }

		internal override Object Clone()
		{
			return new Material(this);
		}
	}
}
