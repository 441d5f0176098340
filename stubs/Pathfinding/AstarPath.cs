// Stand-in for the A* Pathfinding asset: AstarPath.active, Scan() and the one path request that EnemyAI makes.
// Scan() builds a grid of walkable cells from the scene's solid (enabled, non-trigger) 2D colliders; the units'
// own colliders (tags "Player" and "Enemy") move and are not part of the layout. GetPath runs A* on that grid
// (eight directions, no corner cutting) and answers with the waypoints.
using System.Collections.Generic;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
	static AstarPath current;

	// The scene's AstarPath; made on first use when the scene holds none.
	public static AstarPath active
	{
		get
		{
			if (current == null)
			{
				AstarPath[] found = FindObjectsOfType<AstarPath>();
				current = found.Length > 0 ? found[0] : new GameObject("AstarPath").AddComponent<AstarPath>();
			}
			return current;
		}
	}

	const float cellSize = 0.25f, margin = 2f;

	bool scanned;
	float cell, minX, minY;
	int width, height;
	bool[] blocked;

	// Rebuilds the grid from the solid 2D colliders as they are now.
	public void Scan()
	{
		scanned = true;
		List<Bounds> solid = new List<Bounds>();
		foreach (Collider2D c in FindObjectsOfType<Collider2D>())
			if (c.enabled && !c.isTrigger && c.tag != "Player" && c.tag != "Enemy") solid.Add(c.bounds);
		width = height = 0;
		if (solid.Count == 0) return;
		float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
		foreach (Bounds b in solid)
		{
			x0 = Mathf.Min(x0, b.min.x); y0 = Mathf.Min(y0, b.min.y);
			x1 = Mathf.Max(x1, b.max.x); y1 = Mathf.Max(y1, b.max.y);
		}
		minX = x0 - margin; minY = y0 - margin;
		// Cells grow past cellSize only when a collider lies very far off (at most 1000 cells a side).
		cell = Mathf.Max(cellSize, Mathf.Max(x1 - x0, y1 - y0) / 1000f);
		width = (int)((x1 + margin - minX) / cell) + 1;
		height = (int)((y1 + margin - minY) / cell) + 1;
		blocked = new bool[width * height];
		// A cell is blocked when its centre lies inside a solid collider's box.
		foreach (Bounds b in solid)
		{
			int cx0 = System.Math.Max(0, Col(b.min.x)), cx1 = System.Math.Min(width - 1, Col(b.max.x));
			int cy0 = System.Math.Max(0, Row(b.min.y)), cy1 = System.Math.Min(height - 1, Row(b.max.y));
			for (int y = cy0; y <= cy1; y++)
				for (int x = cx0; x <= cx1; x++)
				{
					Vector3 p = Centre(x, y);
					if (p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y) blocked[y * width + x] = true;
				}
		}
	}

	// The path request: waypoints from start to end, the last one end itself (or, when end cannot be
	// reached, the centre of the nearest reachable cell). A clear straight line is the single waypoint end.
	public List<Vector3> GetPath(Vector3 start, Vector3 end)
	{
		if (!scanned) Scan();
		List<Vector3> path = new List<Vector3>();
		if (width == 0 || Clear(start, end))
		{
			path.Add(end);
			return path;
		}
		int s = Nearest(Cell(start));
		int e = Cell(end);
		bool endInside = Col(end.x) >= 0 && Col(end.x) < width && Row(end.y) >= 0 && Row(end.y) < height;

		// A* from s; the end cell counts as walkable (the target may stand in a solid object).
		int n = width * height;
		float[] g = new float[n];
		int[] from = new int[n];
		bool[] closed = new bool[n];
		for (int i = 0; i < n; i++) { g[i] = float.MaxValue; from[i] = -1; }
		PriorityQueue<int, float> open = new PriorityQueue<int, float>();
		g[s] = 0f;
		open.Enqueue(s, H(s, e));
		int best = s;
		while (open.Count > 0)
		{
			int c = open.Dequeue();
			if (closed[c]) continue;
			closed[c] = true;
			if (H(c, e) < H(best, e)) best = c;
			if (c == e) break;
			int cx = c % width, cy = c / width;
			for (int dy = -1; dy <= 1; dy++)
				for (int dx = -1; dx <= 1; dx++)
				{
					if (dx == 0 && dy == 0) continue;
					int nx = cx + dx, ny = cy + dy;
					if (nx < 0 || ny < 0 || nx >= width || ny >= height) continue;
					int m = ny * width + nx;
					if (closed[m] || !Free(m, e)) continue;
					// A diagonal step needs both cells beside it free.
					if (dx != 0 && dy != 0 && (!Free(cy * width + nx, e) || !Free(ny * width + cx, e))) continue;
					float cost = g[c] + (dx != 0 && dy != 0 ? 1.41421356f : 1f);
					if (cost < g[m])
					{
						g[m] = cost;
						from[m] = c;
						open.Enqueue(m, cost + H(m, e));
					}
				}
		}

		for (int c = best; c != s; c = from[c]) path.Insert(0, Centre(c % width, c / width));
		if (s != Cell(start)) path.Insert(0, Centre(s % width, s / width));
		if (best == e)
		{
			// The end cell's centre gives way to the end itself; an end outside the grid follows the edge cell.
			if (endInside && path.Count > 0) path.RemoveAt(path.Count - 1);
			path.Add(end);
		}
		else if (path.Count == 0) path.Add(Centre(s % width, s / width));
		return path;
	}

	int Col(float x) { return (int)System.Math.Floor((x - minX) / cell); }
	int Row(float y) { return (int)System.Math.Floor((y - minY) / cell); }
	Vector3 Centre(int x, int y) { return new Vector3(minX + (x + 0.5f) * cell, minY + (y + 0.5f) * cell, 0f); }

	// The grid cell of a point; a point off the grid takes the nearest edge cell (nothing solid lies off it).
	int Cell(Vector3 p)
	{
		int x = System.Math.Min(width - 1, System.Math.Max(0, Col(p.x)));
		int y = System.Math.Min(height - 1, System.Math.Max(0, Row(p.y)));
		return y * width + x;
	}

	bool Free(int c, int end) { return c == end || !blocked[c]; }

	// Octile distance in cells.
	float H(int a, int b)
	{
		float dx = System.Math.Abs(a % width - b % width), dy = System.Math.Abs(a / width - b / width);
		return dx + dy + (1.41421356f - 2f) * Mathf.Min(dx, dy);
	}

	// A blocked start cell (a unit standing in a solid box) sets out from the nearest free cell.
	int Nearest(int c)
	{
		if (!blocked[c]) return c;
		int cx = c % width, cy = c / width;
		for (int r = 1; r < width + height; r++)
			for (int y = cy - r; y <= cy + r; y++)
				for (int x = cx - r; x <= cx + r; x++)
				{
					if (x < 0 || y < 0 || x >= width || y >= height) continue;
					if (System.Math.Max(System.Math.Abs(x - cx), System.Math.Abs(y - cy)) != r) continue;
					if (!blocked[y * width + x]) return y * width + x;
				}
		return c;
	}

	// True when a band half a cell wide around the straight line from a to b holds no blocked cell.
	bool Clear(Vector3 a, Vector3 b)
	{
		float d = Vector3.Distance(a, b), h = cell * 0.5f;
		int steps = (int)(d / (cell * 0.25f)) + 1;
		for (int i = 0; i <= steps; i++)
		{
			Vector3 p = a + (b - a) * ((float)i / steps);
			if (Solid(p.x - h, p.y - h) || Solid(p.x + h, p.y - h) || Solid(p.x - h, p.y + h) || Solid(p.x + h, p.y + h)) return false;
		}
		return true;
	}

	bool Solid(float px, float py)
	{
		int x = Col(px), y = Row(py);
		return x >= 0 && y >= 0 && x < width && y < height && blocked[y * width + x];
	}
}
