/*
 * Digs craters into the active terrain by subtracting a texture's alpha, scaled by a depth, from
 * the heightmap around a hit point. Start and Shoot prepare the scaled crater pixels and a flat
 * snapshot of the original heights. Crater lowers a patch the size of the texture, and
 * OnApplicationQuit writes the snapshot back, undoing every crater.
 */
using UnityEngine;


[System.Serializable]
public class MakeCrater : MonoBehaviour {
		
	public Texture2D crater;
	public float craterDepth = 0.5f;
	
	private TerrainData terrain;
	private Color[] craterData;
	private float[] heightmap;
		
	public void Start () {
				
		terrain = Terrain.activeTerrain.terrainData;
		craterData = crater.GetPixels();
		for (int i=0;i<craterData.Length;i++)
			craterData[i].a = craterData[i].a * craterDepth;
		heightmap=new float[terrain.heightmapWidth*terrain.heightmapHeight];
		float[,] terraindata  = terrain.GetHeights(0,0,terrain.heightmapWidth,terrain.heightmapHeight);
		// The snapshot is row-major: row x, column y is stored at x*heightmapWidth+y.
		for (int x=0;x<terrain.heightmapHeight;x++)
			for (int y=0;y<terrain.heightmapWidth;y++)
				heightmap[x*terrain.heightmapWidth+y]= terraindata[x,y];

		
	}
		
	/// <summary>
	/// Same as Start but with the given depth; ShootTerrain calls it just before Crater. The snapshot is
	/// taken only if none was taken yet, so it holds the heights from before the first crater.
	/// </summary>
	public void Shoot(float depth) {
				
		terrain = Terrain.activeTerrain.terrainData;
		// The pixels are re-read from the texture on each call, so depth scales the original alpha
		// and not a value already scaled by an earlier call.
		craterData = crater.GetPixels();
		for (int i=0;i<craterData.Length;i++)
			craterData[i].a = craterData[i].a * depth;
		if (heightmap == null) {
		heightmap=new float[terrain.heightmapWidth*terrain.heightmapHeight];
		float[,] terraindata  = terrain.GetHeights(0,0,terrain.heightmapWidth,terrain.heightmapHeight);
		for (int x=0;x<terrain.heightmapHeight;x++)
			for (int y=0;y<terrain.heightmapWidth;y++)
				heightmap[x*terrain.heightmapWidth+y]= terraindata[x,y];
		}

		
	}

	public void OnApplicationQuit(){
		float[,] terraindata  = terrain.GetHeights(0,0,terrain.heightmapWidth,terrain.heightmapHeight);
		for (int x=0;x<terrain.heightmapHeight;x++)
			for (int y=0;y<terrain.heightmapWidth;y++)
				terraindata[x,y]= heightmap[x*terrain.heightmapWidth+y];
		terrain.SetHeights(0,0,terraindata);
		}
	
	public void Crater(float hitX, float hitZ) {
	
		// Hit coordinates are treated as running from 0 to the terrain size on each axis. Example:
		// size.x 500, heightmapWidth 513, hitX 250 gives 0.5, then 256.5, truncated to 256.
		int mapX = (int)Mathf.Lerp(0, terrain.heightmapWidth, Mathf.InverseLerp(0, terrain.size.x, hitX));
		int mapZ = (int)Mathf.Lerp(0, terrain.heightmapHeight, Mathf.InverseLerp(0, terrain.size.z, hitZ));
		
		
		// Clamping keeps the patch inside the map: a crater 32 pixels wide keeps mapX between 16
		// and heightmapWidth-16.
		mapX = Mathf.Clamp(mapX, crater.width/2, terrain.heightmapWidth-crater.width/2);
		mapZ = Mathf.Clamp(mapZ, crater.height/2, terrain.heightmapHeight-crater.height/2);

		float[,] heights = terrain.GetHeights(mapX-crater.width/2, mapZ-crater.height/2, crater.width, crater.height);
		
		for (int x=0; x < crater.height; x++) {
			for (int y=0; y < crater.width; y++) {
				heights[x,y] = heights[x,y] - craterData[(x*crater.width)+y].a;
			}
		}
		
		terrain.SetHeights(mapX-crater.width/2, mapZ-crater.height/2, heights);
	}
	
	
	}
