/*
 * Forces one lightmap index onto every Renderer under this object. LoadMeshes runs at Start or
 * from the inspector context menu; it collects the renderers and takes the first one's index.
 * Update then reapplies that index each frame while enabled.
 */
using UnityEngine;

public class LightmapHelper : MonoBehaviour
{
	[SerializeField]
	private bool isEnabled;

	[SerializeField]
	private int lightmapIndex;

	[SerializeField]
	private Renderer[] renderers;

	// Use this for initialization
	void Start()
	{
		LoadMeshes();	
	}
	
	// Update is called once per frame
	void Update()
	{
		if (!isEnabled)
		{
			return;
		}

		foreach (var renderer in renderers)
		{
			renderer.lightmapIndex = lightmapIndex;
		}
	}

	[ContextMenu("LoadMeshes")]
	public void LoadMeshes()
	{
		renderers = GetComponentsInChildren<Renderer>();

		if (renderers.Length > 0)
		{
			lightmapIndex = renderers[0].lightmapIndex;
		}
	}
}
