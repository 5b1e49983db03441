using System;
using System.Collections.Generic;
using UnityEngine;

namespace Collider2DOptimization
{
	public static class ShapeOptimizationHelper
	{
		/// <summary>
		/// Keeps the first and last points and, recursively, the point farthest from the segment between
		/// them while its distance is over the tolerance. Fewer than three points come back as they are.
		/// </summary>
		public static List<Vector2> DouglasPeuckerReduction (List<Vector2> points, double tolerance)
		{
			if (points.Count < 3)
				return points;
			int last = points.Count - 1, farthest = 0;
			double max = 0;
			for (int i = 1; i < last; i++) {
				double d = Distance (points [i], points [0], points [last]);
				if (d > max) {
					max = d;
					farthest = i;
				}
			}
			if (max <= tolerance)
				return new List<Vector2> { points [0], points [last] };
			List<Vector2> result = DouglasPeuckerReduction (points.GetRange (0, farthest + 1), tolerance);
			result.RemoveAt (result.Count - 1);
			result.AddRange (DouglasPeuckerReduction (points.GetRange (farthest, last - farthest + 1), tolerance));
			return result;
		}

		private static double Distance (Vector2 p, Vector2 a, Vector2 b)
		{
			double dx = b.x - a.x, dy = b.y - a.y, l = dx * dx + dy * dy;
			double t = l == 0 ? 0 : Math.Max (0, Math.Min (1, ((p.x - a.x) * dx + (p.y - a.y) * dy) / l));
			double ex = a.x + t * dx - p.x, ey = a.y + t * dy - p.y;
			return Math.Sqrt (ex * ex + ey * ey);
		}
	}
}
