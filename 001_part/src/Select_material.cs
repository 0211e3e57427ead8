using UnityEngine;


/// <summary>
/// While on is true, rebuilds this object's material from names, Scale and the xx, yy, zz colour
/// channels.
/// </summary>
public class Select_material : MonoBehaviour 
{
	public bool on ;
						public string names ;
		private Texture2D texture ;
		public float Scale = 1;
	public float xx = 1;
	public float yy = 1;
	public float zz = 1;
	public string url;

		
		// Use this for initialization
		public virtual void Start () 
		{
				
		}
		
		// Update is called once per frame
		public virtual void Update () 
		{
						if(on)
							{
				// A new material is created every frame while on, so changes to names, Scale or
				// colour show up at once.
				Material mat = new Material (Shader.Find ("Diffuse"));
				// While url holds an address the texture is loaded from it; otherwise, if names
				// matches no Texture2D under Resources, the result is null and the material has no
				// texture.
				texture  = string.IsNullOrEmpty (url) ? Resources.Load (names) as Texture2D : new WWW (url).texture;
				mat.mainTexture = texture;
				renderer.material = mat;
				// Scale is used on both axes, so 2 repeats the texture twice across and twice
				// down.
				renderer.material.SetTextureScale ("_MainTex", new Vector2 (Scale, Scale));

													float x  = xx;
											// Each channel is written separately; alpha is left as
											// the new material's default.
											Color mm = renderer.material.color;
													mm.r = x;															
													renderer.material.color = mm;

													float y  = yy;
											mm = renderer.material.color;
													mm.g = y;															
													renderer.material.color = mm;
																			
													float z  = zz;
											mm = renderer.material.color;
													mm.b = z;															
													renderer.material.color = mm;
							}
				}
}
