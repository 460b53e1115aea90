/*
 * Tints a UI graphic's mesh with a two-colour gradient along its vertical or horizontal axis.
 * ModifyMesh first scans the vertex stream for the smallest and largest coordinate on the chosen
 * axis. It then recolours each vertex by its normalized position between those two bounds.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseMeshEffect
{
	[SerializeField]
	public Type GradientType;

	/// <summary>
	/// Subtracted from each vertex's normalized position before blending, which shifts the gradient
	/// along the axis; Color32.Lerp clamps the result to 0..1.
	/// </summary>
	[Range(-1.5f, 1.5f)]
	[SerializeField]
	public float Offset = 0;

	[SerializeField]
	Color32 StartColor = Color.white;

	[SerializeField]
	Color32 EndColor = Color.black;

	public override void ModifyMesh(VertexHelper helper)
	{
		if (!IsActive() || helper.currentVertCount == 0)
		{
			return;
		}

		List<UIVertex> _VertexList = new List<UIVertex>();
		helper.GetUIVertexStream (_VertexList);

		int nCount = _VertexList.Count;
		switch (GradientType)
		{
		case Type.Vertical:
			{
				// Both bounds start at the first vertex, and the loop walks the remaining vertices
				// backward to widen them.
				float bottomY = _VertexList[0].position.y;
				float topY = _VertexList[0].position.y;
				float y = 0f;

				for (int i = nCount - 1; i >= 1; --i)
				{
					y = _VertexList[i].position.y;
					if (y > topY)
					{
						topY = y;
					}
					else if (y < bottomY)
					{
						bottomY = y;
					}
				}

				float inverseHeight = 1f / (topY - bottomY);

				UIVertex _Vertex = new UIVertex();
				for (int i = 0; i < helper.currentVertCount; ++i)
				{
					helper.PopulateUIVertex (ref _Vertex, i);
					// t is 0 at the lowest vertex (EndColor) and 1 at the highest (StartColor);
					// with Offset 0.5, a vertex halfway up gets t 0.5 - 0.5 = 0, so EndColor fills
					// the lower half.
					_Vertex.color = Color32.Lerp(EndColor, StartColor, ((_Vertex.position.y - bottomY) * inverseHeight) - Offset);
					helper.SetUIVertex (_Vertex, i);
				}
				break;
			}

		case Type.Horizontal:
			{
				float bottomX = _VertexList[0].position.x;
				float topX = _VertexList[0].position.x;
				float x = 0f;

				for (int i = nCount - 1; i >= 1; --i)
				{
					x = _VertexList[i].position.x;
					if (x > topX)
					{
						topX = x;
					}
					else if (x < bottomX)
					{
						bottomX = x;
					}
				}

				float inverseWidth = 1f / (topX - bottomX);

				UIVertex _Vertex = new UIVertex();
				for (int i = 0; i < helper.currentVertCount; ++i)
				{
					helper.PopulateUIVertex (ref _Vertex, i);
					// Same blend as the vertical case, but along x: the leftmost vertex gets
					// EndColor and the rightmost gets StartColor.
					_Vertex.color = Color32.Lerp(EndColor, StartColor, ((_Vertex.position.x - bottomX) * inverseWidth) - Offset);
					helper.SetUIVertex (_Vertex, i);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Selects which axis ModifyMesh measures and blends along.
	/// </summary>
	public enum Type{
		Vertical,
		Horizontal
	}
}
