/*
 * Drives one textured quad game object built from a shared template. It points the quad's UVs at a
 * sub-rectangle of an atlas template, writes one vertex color to all four corners, and switches
 * between a shared material and a per-renderer copy for the additive glow. It also toggles the
 * object's activity, collider and animator. ModulateColor feeds two paths: RefreshMeshColor, which
 * writes the vertex colors, and RefreshActive, which hides the object when alpha is nearly zero.
 */
using UnityEngine;
using Utils;
namespace GameLogic {
  public class Item : IRender {
    const int VertexCount = 4;
    readonly GameObject GameObject;
    readonly MeshRenderer MeshRenderer;
    readonly Mesh Mesh;
    /// <summary>
    /// Holds one color per mesh vertex and is reused on every refresh, so no new array is allocated
    /// each time.
    /// </summary>
    readonly Color32 [] ColorArray;
    readonly Vector2 [] UvArray;
    readonly Animator Animator;
    bool Monochrome;
    /// <summary>
    /// Remembered so that RefreshAdditiveColor can restore it after a per-renderer copy has been
    /// made.
    /// </summary>
    Material SharedMaterial;
    ItemTemplate ItemTemplate;
    Texture2D Texture;
    /// <summary>
    /// Corners of the UV rectangle the quad currently shows, in texture coordinates;
    /// GetTexturePixel maps clicks through them.
    /// </summary>
    Vector2 Coner1;
    Vector2 Coner2;
    /// <summary>
    /// Starts with alpha 0, but the constructor never calls RefreshActive, so the object stays
    /// active until SetModulateColor or SetActive runs.
    /// </summary>
    Color ModulateColor;
    float AdditiveColor;
    bool Active = true;

    public Item(ItemTemplate itemTemplate, bool monochrome, Transform
    parentTransform, string name, Material material)
    {
      Monochrome = monochrome;
      GameObject = RenderHelper.CreateGameObject(
        "HogGameplay/Object_universal_template");
      GameObject.name = name;
      GameObject.transform.parent = parentTransform;
      MeshRenderer = GameObject.GetComponent<MeshRenderer>();
      Mesh = GameObject.GetComponent<MeshFilter>().mesh;
      Animator = GameObject.GetComponent<Animator>();
      UvArray = new Vector2[VertexCount];
      // Starts as opaque black on all four corners until the first SetModulateColor or
      // SetMonochrome call.
      ColorArray = new Color32[] {
        new Color(0.0f, 0.0f, 0.0f, 1.0f),
        new Color(0.0f, 0.0f, 0.0f, 1.0f),
        new Color(0.0f, 0.0f, 0.0f, 1.0f),
        new Color(0.0f, 0.0f, 0.0f, 1.0f)
      };
      Mesh.colors32 = ColorArray;
      // The animator is off at creation; StartAnimation has to enable it.
      Animator.enabled = false;
      SetItemId(itemTemplate, material);
    }

    public bool Destroyed { get; private set; }

    public Transform Transform {
      get {
        return GameObject.transform;
      }
    }

    public void SetLayer(int layer) {
      GameObject.layer = layer;
    }

    /// <summary>
    /// ItemTemplate must be assigned before SetTextureConer runs, because that call reads the
    /// template's corners; the full (0,0)-(1,1) range selects the whole template rectangle.
    /// </summary>
    public void SetItemId(ItemTemplate itemTemplate, Material material) {
      SharedMaterial = material;
      MeshRenderer.sharedMaterial = SharedMaterial;
      ItemTemplate = itemTemplate;
      // The cast throws InvalidCastException if the material's main texture is not a Texture2D.
      Texture = (Texture2D)material.mainTexture;
      SetTextureConer(new Vector2(0.0f, 0.0f), new Vector2(1.0f, 1.0f));
    }

    public void SetModulateColor(Color color) {
      ModulateColor = color;
      RefreshMeshColor();
      RefreshActive();
    }

    public void SetMonochrome(bool monochrome) {
      Monochrome = monochrome;
      RefreshMeshColor();
    }

    /// <summary>
    /// Only alpha is changed: it is passed through Interpolate with the range 0 to 0.4 for
    /// monochrome items and 0.6 to 1.0 otherwise, so the two kinds fall into separate alpha bands.
    /// </summary>
    void RefreshMeshColor() {
      Color color = ModulateColor;
      if (Monochrome) {
        color.a = ModulateColor.a.Interpolate(0.0f, 0.4f);
      } else {
        color.a = ModulateColor.a.Interpolate(0.6f, 1.0f);
      }
      Color32 c = color;
      foreach (int i in VertexCount.Traverse()) {
        ColorArray[i] = c;
      }
      Mesh.colors32 = ColorArray;
    }

    public void SetAdditiveColor(float color) {
      AdditiveColor = color;
      RefreshAdditiveColor();
    }

    /// <summary>
    /// Reading MeshRenderer.material makes a per-renderer material copy; below the 0.01 threshold
    /// that copy is destroyed and the shared material is put back, so items without a glow keep
    /// sharing one material.
    /// </summary>
    public void RefreshAdditiveColor() {
      if (AdditiveColor > 0.01f) {
        // The scalar is copied into all three channels with alpha 0; for example, 0.5 becomes
        // (0.5, 0.5, 0.5, 0).
        MeshRenderer.material.SetColor("_AdditiveColor",
          new Color(AdditiveColor, AdditiveColor, AdditiveColor, 0));
      } else {
        // After MeshRenderer.material has been read, sharedMaterial refers to the instance copy,
        // so only that copy is destroyed and never the shared material.
        if (MeshRenderer.sharedMaterial != SharedMaterial) {
          Object.Destroy(MeshRenderer.sharedMaterial);
        }
        MeshRenderer.material = null;
        MeshRenderer.sharedMaterial = SharedMaterial;
      }
    }

    public void SetActive(bool active) {
      Active = active;
      RefreshActive();
    }

    void RefreshActive() {
      // The object is shown only when it is active and its modulate alpha is above 0.01, so fading
      // alpha to zero also hides it.
      GameObject.SetActive(Active && ModulateColor.a > 0.01f);
    }

    public void SetColliderEnable(bool enable) {
      // The collider is looked up on every call.
      GameObject.GetComponent<Collider>().enabled = enable;
    }

    public bool IsItem(GameObject go) {
      return GameObject == go;
    }

    /// <summary>
    /// Both corners are relative positions inside the template rectangle; each coordinate is passed
    /// through Interpolate between the template's Coner1 and Coner2.
    /// </summary>
    public void SetTextureConer(Vector2 rConer1, Vector2 rConer2) {
      var x1 = rConer1.x.Interpolate(ItemTemplate.Coner1.x,
        ItemTemplate.Coner2.x);
      var y1 = rConer1.y.Interpolate(ItemTemplate.Coner1.y,
        ItemTemplate.Coner2.y);
      var x2 = rConer2.x.Interpolate(ItemTemplate.Coner1.x,
        ItemTemplate.Coner2.x);
      var y2 = rConer2.y.Interpolate(ItemTemplate.Coner1.y,
        ItemTemplate.Coner2.y);
      Coner1 = new Vector2(x1, y1);
      Coner2 = new Vector2(x2, y2);
      var coner3 = new Vector2(x1, y2);
      var coner4 = new Vector2(x2, y1);
      // Vertex 0 gets (x2,y1), vertex 1 gets (x1,y2), vertex 2 gets (x1,y1) and vertex 3 gets
      // (x2,y2).
      UvArray[0] = coner4;
      UvArray[1] = coner3;
      UvArray[2] = Coner1;
      UvArray[3] = Coner2;
      Mesh.uv = UvArray;
    }

    public Color GetTexturePixel(Vector2 clickTexCoord) {
      // x is interpolated from Coner2.x to Coner1.x, the reverse of the y order, before scaling by
      // the texture size.
      var tex_pos = new Vector2(
        clickTexCoord.x.Interpolate(Coner2.x, Coner1.x),
        clickTexCoord.y.Interpolate(Coner1.y, Coner2.y));
      // The products are truncated to int, so a coordinate of 1.0 gives width or height, one past
      // the last pixel index.
      return Texture.GetPixel((int)(Texture.width * tex_pos.x),
        (int)(Texture.height * tex_pos.y));
    }

    public void Destroy() {
      // The flag makes repeated calls harmless; the other methods do not check it.
      if (!Destroyed) {
        RenderHelper.DestroyGameObject(GameObject);
        Destroyed = true;
      }
    }

    public void StopAnimation() {
      Animator.enabled = false;
    }

    public void StartAnimation() {
      Animator.enabled = true;
    }

    public void SetAnimationSpeed(float speed) {
      Animator.speed = speed;
    }
  }
}
