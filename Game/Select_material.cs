using UnityEngine;
using System.Collections;


/// <summary>
/// While on is true, rebuilds this object's material from names (or the texture imported from url),
/// Scale and the xx, yy, zz colour channels.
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
	private string requested;
	private Material mat;

		
		// Use this for initialization
		public virtual void Start () 
		{
				
		}
		
		// Update is called once per frame
		public virtual void Update () 
		{
						if(on)
							{
				// One material is made the first time and rebuilt every frame while on, so changes
				// to names, Scale or colour show up at once.
				if (mat == null) mat = new Material (Shader.Find ("Diffuse"));
				// Each new address in url is requested once, and its texture is kept while url holds
				// it (the texture lists clear url); otherwise, if names matches no Texture2D under
				// Resources, the result is null and the material has no texture.
				if (url != requested && !string.IsNullOrEmpty (requested = url)) StartCoroutine (Import (url));
				if (string.IsNullOrEmpty (url)) texture = Resources.Load (names) as Texture2D;
				mat.mainTexture = texture;
				renderer.material = mat;
				// Scale is used on both axes, so 2 repeats the texture twice across and twice
				// down.
				renderer.material.SetTextureScale ("_MainTex", new Vector2 (Scale, Scale));

											// Each channel is written separately; alpha is left as
											// the material's default.
											Color mm = renderer.material.color;
													mm.r = xx;															
													renderer.material.color = mm;

											mm = renderer.material.color;
													mm.g = yy;															
													renderer.material.color = mm;
																			
											mm = renderer.material.color;
													mm.b = zz;															
													renderer.material.color = mm;
							}
				}

		// The texture is read once the download is done.
		IEnumerator Import (string address)
		{
				WWW www = new WWW (address);
				yield return www;
				texture = www.texture;
		}
}
