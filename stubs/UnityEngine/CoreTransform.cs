// Stand-in for UnityEngine's Transform (engine not available here): keeps local position/rotation/scale and the hierarchy; world values come from the parent chain.
using System;
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 lp = Vector3.zero;
		Quaternion lr = Quaternion.identity;
		Vector3 ls = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }

		public Vector3 position
		{
			get { return parentT == null ? lp : parentT.TransformPoint(lp); }
			set { lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? lr : parentT.rotation * lr; }
			set { lr = parentT == null ? value : Inverse(parentT.rotation) * value; }
		}

		/// <summary>
		/// Internal in this stub, while Unity's lossyScale is public; here it is the componentwise
		/// product of the local scales up the parent chain, and no parent rotation enters it.
		/// </summary>
		internal Vector3 lossyScale { get { return parentT == null ? ls : Mul(parentT.lossyScale, ls); } }

		/// <summary>
		/// Only a getter here; Unity's eulerAngles can also be set.
		/// </summary>
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * new Vector3(1f, 0f, 0f); } }

		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }

		// Setting the parent keeps the world position, rotation and scale, as Unity does.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Transform p = IsNull(value) ? null : value;
				if (p == parentT) return;
				Vector3 wp = position, ws = lossyScale;
				Quaternion wr = rotation;
				bool was = go.activeInHierarchy;
				if (parentT != null) parentT.children.Remove(this);
				parentT = p;
				if (p != null) p.children.Add(this);
				position = wp;
				rotation = wr;
				ls = p == null ? ws : Div(ws, p.lossyScale);
				bool now = go.activeInHierarchy;
				if (was != now) Engine.ActiveChanged(go, now);
			}
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Vector3 p = position, s = lossyScale;
				float[,] r = RotationMatrix(rotation);
				Matrix4x4 m = new Matrix4x4();
				m.m00 = r[0, 0] * s.x; m.m01 = r[0, 1] * s.y; m.m02 = r[0, 2] * s.z; m.m03 = p.x;
				m.m10 = r[1, 0] * s.x; m.m11 = r[1, 1] * s.y; m.m12 = r[1, 2] * s.z; m.m13 = p.y;
				m.m20 = r[2, 0] * s.x; m.m21 = r[2, 1] * s.y; m.m22 = r[2, 2] * s.z; m.m23 = p.z;
				m.m33 = 1f;
				return m;
			}
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get
			{
				Vector3 p = position, s = lossyScale;
				float[,] r = RotationMatrix(rotation);
				float[] inv = { Inv(s.x), Inv(s.y), Inv(s.z) };
				float[,] a = new float[3, 3];
				for (int i = 0; i < 3; i++)
					for (int j = 0; j < 3; j++)
						a[i, j] = r[j, i] * inv[i];
				Matrix4x4 m = new Matrix4x4();
				m.m00 = a[0, 0]; m.m01 = a[0, 1]; m.m02 = a[0, 2]; m.m03 = -(a[0, 0] * p.x + a[0, 1] * p.y + a[0, 2] * p.z);
				m.m10 = a[1, 0]; m.m11 = a[1, 1]; m.m12 = a[1, 2]; m.m13 = -(a[1, 0] * p.x + a[1, 1] * p.y + a[1, 2] * p.z);
				m.m20 = a[2, 0]; m.m21 = a[2, 1]; m.m22 = a[2, 2]; m.m23 = -(a[2, 0] * p.x + a[2, 1] * p.y + a[2, 2] * p.z);
				m.m33 = 1f;
				return m;
			}
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformPoint(Vector3 position) { return this.position + rotation * Mul(lossyScale, position); }
		/// <summary>
		/// Internal in this stub, while Unity's InverseTransformPoint is public.
		/// </summary>
		internal Vector3 InverseTransformPoint(Vector3 position) { return Div(Inverse(rotation) * (position - this.position), lossyScale); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d);
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z, Space.Self); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(xAngle, yAngle, zAngle, Space.Self); }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(xAngle, yAngle, zAngle);
			if (relativeTo == Space.Self) lr = lr * q;
			else rotation = q * rotation;
		}

		// About an axis given in this transform's own space, angle in degrees.
		public void Rotate(Vector3 axis, float angle) { lr = lr * AngleAxis(angle, axis); }
		// Unity 4's obsolete form: the angle is in radians.
		public void RotateAroundLocal(Vector3 axis, float angle) { Rotate(axis, angle * (180f / (float)Math.PI)); }

		public void Translate(Vector3 translation) { position = position + TransformDirection(translation); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(a.x * Inv(b.x), a.y * Inv(b.y), a.z * Inv(b.z)); }
		static float Inv(float f) { return f == 0f ? 0f : 1f / f; }

		static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n == 0f) return Quaternion.identity;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 a = axis.normalized;
			double h = angle * Math.PI / 360.0;
			float s = (float)Math.Sin(h);
			return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(h));
		}

		static float[,] RotationMatrix(Quaternion q)
		{
			float xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
			float xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z, wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
			return new float[,] {
				{ 1f - 2f * (yy + zz), 2f * (xy - wz), 2f * (xz + wy) },
				{ 2f * (xy + wz), 1f - 2f * (xx + zz), 2f * (yz - wx) },
				{ 2f * (xz - wy), 2f * (yz + wx), 1f - 2f * (xx + yy) } };
		}
	}
}
