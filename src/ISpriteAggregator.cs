/*
 * Contract for combining sprite frames and source textures: Aggregate receives GUID/path
 * conversion and asset-loading delegates, and GetPackedMaterial reports failures through
 * errString.
 */
using UnityEngine;

public interface ISpriteAggregator
{
	void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid);
	
	Texture2D[] SourceTextures
	{
		get;
	}
	
	CSpriteFrame[] SpriteFrames
	{
		get;
	}
	
	Material GetPackedMaterial(out string errString);
	CSpriteFrame DefaultFrame { get;}
	void SetUVs(Rect uvs);
	
	GameObject gameObject
	{
		get;
	}
	
	bool DoNotTrimImages
	{
		get;
	}
}
