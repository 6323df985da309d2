// Stand-in for the Unity engine, which can't be had here: Matrix4x4 (column vectors, OpenGL projections).
using System;
using System.Globalization;

namespace UnityEngine
{
	public partial struct Matrix4x4 : IEquatable<Matrix4x4>
	{
		public float m00, m10, m20, m30;
		public float m01, m11, m21, m31;
		public float m02, m12, m22, m32;
		public float m03, m13, m23, m33;

		public Matrix4x4(Vector4 column0, Vector4 column1, Vector4 column2, Vector4 column3)
		{
			m00 = column0.x; m10 = column0.y; m20 = column0.z; m30 = column0.w;
			m01 = column1.x; m11 = column1.y; m21 = column1.z; m31 = column1.w;
			m02 = column2.x; m12 = column2.y; m22 = column2.z; m32 = column2.w;
			m03 = column3.x; m13 = column3.y; m23 = column3.z; m33 = column3.w;
		}

		public float this[int row, int column]
		{
			get { return this[row + column * 4]; }
			set { this[row + column * 4] = value; }
		}

		/// <summary>Column-major: index = row + column * 4.</summary>
		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return m00; case 1: return m10; case 2: return m20; case 3: return m30;
					case 4: return m01; case 5: return m11; case 6: return m21; case 7: return m31;
					case 8: return m02; case 9: return m12; case 10: return m22; case 11: return m32;
					case 12: return m03; case 13: return m13; case 14: return m23; case 15: return m33;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: m00 = value; break; case 1: m10 = value; break; case 2: m20 = value; break; case 3: m30 = value; break;
					case 4: m01 = value; break; case 5: m11 = value; break; case 6: m21 = value; break; case 7: m31 = value; break;
					case 8: m02 = value; break; case 9: m12 = value; break; case 10: m22 = value; break; case 11: m32 = value; break;
					case 12: m03 = value; break; case 13: m13 = value; break; case 14: m23 = value; break; case 15: m33 = value; break;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
		}

		public static Matrix4x4 zero => new Matrix4x4();
		public static Matrix4x4 identity => new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f };

		public bool isIdentity =>
			m00 == 1f && m11 == 1f && m22 == 1f && m33 == 1f &&
			m01 == 0f && m02 == 0f && m03 == 0f && m10 == 0f && m12 == 0f && m13 == 0f &&
			m20 == 0f && m21 == 0f && m23 == 0f && m30 == 0f && m31 == 0f && m32 == 0f;

		public Vector4 GetColumn(int i) => new Vector4(this[0, i], this[1, i], this[2, i], this[3, i]);
		public Vector4 GetRow(int i) => new Vector4(this[i, 0], this[i, 1], this[i, 2], this[i, 3]);
		public void SetColumn(int i, Vector4 v) { this[0, i] = v.x; this[1, i] = v.y; this[2, i] = v.z; this[3, i] = v.w; }
		public void SetRow(int i, Vector4 v) { this[i, 0] = v.x; this[i, 1] = v.y; this[i, 2] = v.z; this[i, 3] = v.w; }

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 r = new Matrix4x4();
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
			return r;
		}

		public static Vector4 operator *(Matrix4x4 m, Vector4 v) => new Vector4(
			m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * v.w,
			m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * v.w,
			m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * v.w,
			m.m30 * v.x + m.m31 * v.y + m.m32 * v.z + m.m33 * v.w);

		/// <summary>
		/// The == operator compares all sixteen floats exactly through Equals. Unity compares the
		/// matrices column by column with Vector4's approximate equality instead. So two matrices
		/// that differ only by tiny rounding are equal in Unity but not here.
		/// </summary>
		public static bool operator ==(Matrix4x4 a, Matrix4x4 b) => a.Equals(b);
		public static bool operator !=(Matrix4x4 a, Matrix4x4 b) => !a.Equals(b);

		public Vector3 MultiplyPoint(Vector3 p)
		{
			Vector4 r = this * new Vector4(p.x, p.y, p.z, 1f);
			float w = 1f / r.w;
			return new Vector3(r.x * w, r.y * w, r.z * w);
		}

		public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(
			m00 * p.x + m01 * p.y + m02 * p.z + m03,
			m10 * p.x + m11 * p.y + m12 * p.z + m13,
			m20 * p.x + m21 * p.y + m22 * p.z + m23);

		public Vector3 MultiplyVector(Vector3 v) => new Vector3(
			m00 * v.x + m01 * v.y + m02 * v.z,
			m10 * v.x + m11 * v.y + m12 * v.z,
			m20 * v.x + m21 * v.y + m22 * v.z);

		public Matrix4x4 transpose => Transpose(this);
		public static Matrix4x4 Transpose(Matrix4x4 m)
		{
			Matrix4x4 r = new Matrix4x4();
			for (int i = 0; i < 16; i++) r[i / 4, i % 4] = m[i % 4, i / 4];
			return r;
		}

		public float determinant => Determinant(this);
		public static float Determinant(Matrix4x4 m)
		{
			Matrix4x4 adj = Adjugate(m, out float det);
			return det;
		}

		public Matrix4x4 inverse => Inverse(this);
		/// <summary>The inverse, or the zero matrix when m is singular.</summary>
		public static Matrix4x4 Inverse(Matrix4x4 m)
		{
			Matrix4x4 adj = Adjugate(m, out float det);
			if (det == 0f) return zero;
			float inv = 1f / det;
			for (int i = 0; i < 16; i++) adj[i] *= inv;
			return adj;
		}

		static Matrix4x4 Adjugate(Matrix4x4 m, out float det)
		{
			// 2x2 minors of the lower and upper row pairs, in double for accuracy
			double a = m.m00, b = m.m01, c = m.m02, d = m.m03;
			double e = m.m10, f = m.m11, g = m.m12, h = m.m13;
			double i = m.m20, j = m.m21, k = m.m22, l = m.m23;
			double n = m.m30, o = m.m31, p = m.m32, q = m.m33;
			double kq = k * q - l * p, jq = j * q - l * o, jp = j * p - k * o;
			double iq = i * q - l * n, ip = i * p - k * n, io = i * o - j * n;
			double c00 = f * kq - g * jq + h * jp;
			double c01 = -(e * kq - g * iq + h * ip);
			double c02 = e * jq - f * iq + h * io;
			double c03 = -(e * jp - f * ip + g * io);
			double gq = g * q - h * p, fq = f * q - h * o, fp = f * p - g * o;
			double eq = e * q - h * n, ep = e * p - g * n, eo = e * o - f * n;
			double c10 = -(b * kq - c * jq + d * jp);
			double c11 = a * kq - c * iq + d * ip;
			double c12 = -(a * jq - b * iq + d * io);
			double c13 = a * jp - b * ip + c * io;
			double c20 = b * gq - c * fq + d * fp;
			double c21 = -(a * gq - c * eq + d * ep);
			double c22 = a * fq - b * eq + d * eo;
			double c23 = -(a * fp - b * ep + c * eo);
			double gl = g * l - h * k, fl = f * l - h * j, fk = f * k - g * j;
			double el = e * l - h * i, ek = e * k - g * i, ej = e * j - f * i;
			double c30 = -(b * gl - c * fl + d * fk);
			double c31 = a * gl - c * el + d * ek;
			double c32 = -(a * fl - b * el + d * ej);
			double c33 = a * fk - b * ek + c * ej;
			det = (float)(a * c00 + b * c01 + c * c02 + d * c03);
			// adjugate = transpose of the cofactor matrix
			Matrix4x4 r;
			r.m00 = (float)c00; r.m01 = (float)c10; r.m02 = (float)c20; r.m03 = (float)c30;
			r.m10 = (float)c01; r.m11 = (float)c11; r.m12 = (float)c21; r.m13 = (float)c31;
			r.m20 = (float)c02; r.m21 = (float)c12; r.m22 = (float)c22; r.m23 = (float)c32;
			r.m30 = (float)c03; r.m31 = (float)c13; r.m32 = (float)c23; r.m33 = (float)c33;
			return r;
		}

		public static Matrix4x4 Translate(Vector3 v)
		{
			Matrix4x4 r = identity;
			r.m03 = v.x; r.m13 = v.y; r.m23 = v.z;
			return r;
		}

		public static Matrix4x4 Scale(Vector3 v)
		{
			Matrix4x4 r = zero;
			r.m00 = v.x; r.m11 = v.y; r.m22 = v.z; r.m33 = 1f;
			return r;
		}

		public static Matrix4x4 Rotate(Quaternion q) => TRS(Vector3.zero, q, Vector3.one);

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
			float xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
			float wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
			Matrix4x4 r;
			r.m00 = (1f - 2f * (yy + zz)) * s.x; r.m01 = 2f * (xy - wz) * s.y; r.m02 = 2f * (xz + wy) * s.z; r.m03 = pos.x;
			r.m10 = 2f * (xy + wz) * s.x; r.m11 = (1f - 2f * (xx + zz)) * s.y; r.m12 = 2f * (yz - wx) * s.z; r.m13 = pos.y;
			r.m20 = 2f * (xz - wy) * s.x; r.m21 = 2f * (yz + wx) * s.y; r.m22 = (1f - 2f * (xx + yy)) * s.z; r.m23 = pos.z;
			r.m30 = 0f; r.m31 = 0f; r.m32 = 0f; r.m33 = 1f;
			return r;
		}

		public static Matrix4x4 Ortho(float left, float right, float bottom, float top, float zNear, float zFar)
		{
			Matrix4x4 r = identity;
			r.m00 = 2f / (right - left); r.m03 = -(right + left) / (right - left);
			r.m11 = 2f / (top - bottom); r.m13 = -(top + bottom) / (top - bottom);
			r.m22 = -2f / (zFar - zNear); r.m23 = -(zFar + zNear) / (zFar - zNear);
			return r;
		}

		public static Matrix4x4 Perspective(float fov, float aspect, float zNear, float zFar)
		{
			float f = 1f / (float)Math.Tan(fov * Mathf.Deg2Rad * 0.5f);
			Matrix4x4 r = zero;
			r.m00 = f / aspect;
			r.m11 = f;
			r.m22 = -(zFar + zNear) / (zFar - zNear);
			r.m23 = -2f * zFar * zNear / (zFar - zNear);
			r.m32 = -1f;
			return r;
		}

		public bool Equals(Matrix4x4 other)
		{
			for (int i = 0; i < 16; i++) if (!this[i].Equals(other[i])) return false;
			return true;
		}
		public override bool Equals(object other) => other is Matrix4x4 m && Equals(m);
		public override int GetHashCode() => GetColumn(0).GetHashCode() ^ (GetColumn(1).GetHashCode() << 2) ^ (GetColumn(2).GetHashCode() >> 2) ^ (GetColumn(3).GetHashCode() >> 1);
		public override string ToString() => ToString("F5");
		public string ToString(string format)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					sb.Append(this[i, j].ToString(format, CultureInfo.InvariantCulture));
					sb.Append(j < 3 ? '\t' : '\n');
				}
			}
			return sb.ToString();
		}
	}
}
