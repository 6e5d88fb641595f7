/*
 * Sprite contracts: ISpriteAnimatable steps its animation by a time value and carries prev/next
 * links, while ISpriteMesh exposes a sprite's vertices and UVs plus updates to verts, UVs and
 * colors and hiding.
 */
using UnityEngine;

public interface ISpriteAnimatable
{
	bool StepAnim(float time);
	
	ISpriteAnimatable prev
	{
		get; set;
	}

	ISpriteAnimatable next
	{
		get; set;
	}
}

public interface ISpriteMesh
{
	SpriteRoot sprite { get; set; }
	Texture texture { get; }
	Material material { get; }
	Vector3[] vertices { get; }
	Vector2[] uvs { get; }
	Vector2[] uvs2 { get; }
	bool UseUV2 { get; set; }
	
	void Init();
	void UpdateVerts();
	void UpdateUVs();
	void UpdateColors(Color color);
	void Hide(bool tf);
	bool IsHidden();
}
