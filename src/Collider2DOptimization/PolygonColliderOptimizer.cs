/*
 * Simplifies the outline of the attached PolygonCollider2D once, in Awake, to reduce its vertex
 * count. Each path is copied first, then passed with tolerance to
 * ShapeOptimizationHelper.DouglasPeuckerReduction. The returned points overwrite that path.
 * Changing tolerance after Awake has no effect.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Collider2DOptimization
{
	[AddComponentMenu("2D Collider Optimization/ Polygon Collider Optimizer")]
	[RequireComponent (typeof(PolygonCollider2D))]
	public class PolygonColliderOptimizer : MonoBehaviour
	{
		private PolygonCollider2D coll;
		public double tolerance = 0.3;
		/// <summary>
		/// Holds the unsimplified copies; nothing reads them after Awake.
		/// </summary>
		private List<List<Vector2>> originalPaths = new List<List<Vector2>> ();

		private void Awake ()
		{
			coll = GetComponent<PolygonCollider2D> ();
			for (int i = 0; i < coll.pathCount; i++) {
				List<Vector2> points = new List<Vector2> (coll.GetPath (i));
				originalPaths.Add (points);
			}
			for (int i = 0; i < originalPaths.Count; i++) {
				List<Vector2> points = originalPaths [i];
				points = ShapeOptimizationHelper.DouglasPeuckerReduction (points, tolerance);
				coll.SetPath (i, points.ToArray ());
			}

		}

	}

}
