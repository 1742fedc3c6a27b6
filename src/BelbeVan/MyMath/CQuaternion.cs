/*
 * Holds a quaternion as four doubles and uses it for rotations. Rotated and Rotatev set it from an
 * axis and an angle in degrees, the * operator composes two quaternions, and Conjugate gives the
 * inverse of a unit quaternion. CreateMatrix writes the equivalent 4x4 rotation matrix into a
 * 16-element array in OpenGL's column-major order. The default constructor makes the identity
 * rotation (0, 0, 0, 1).
 */
using System;
using System.Windows.Media.Media3D;

namespace SolarSystem.BelbeVan.MyMath
{
    class CQuaternion
    {
        //Variables
        private double _w;
        private double _x;
        private double _y;
        private double _z;

        public CQuaternion()
        {
            Z = Y = X = 0;
            W = 1;
        }

        public CQuaternion(double x, double y, double z, double w)
        {
            _x = x;
            _y = y;
            _z = z;
            _w = w;
        }

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public double Z
        {
            get { return _z; }
            set { _z = value; }
        }

        public double W
        {
            get { return _w; }
            set { _w = value; }
        }

        // Multipling Method
        public static CQuaternion operator *(CQuaternion q1, CQuaternion q2)
        {
            // Create a new quaternion
            CQuaternion q = new CQuaternion();

            // Hamilton product q1*q2. The order matters, since q1*q2 and q2*q1 differ in general.
            q.X = q1.W * q2.X + q1.X * q2.W + q1.Y * q2.Z - q1.Z * q2.Y;
            q.Y = q1.W * q2.Y - q1.X * q2.Z + q1.Y * q2.W + q1.Z * q2.X;
            q.Z = q1.W * q2.Z + q1.X * q2.Y - q1.Y * q2.X + q1.Z * q2.W;
            q.W = q1.W * q2.W - q1.X * q2.X - q1.Y * q2.Y - q1.Z * q2.Z;

            return q; // Return the new quaternion
        }

        // Conjugating Method
        public CQuaternion Conjugate()
        {
            // For a unit quaternion this is the inverse rotation.
            return new CQuaternion(-this._x, -this._y, -this._z, this._w);
        }

        // Rotation around an axis given by its three components
        public void Rotated(double amount, double xAxis, double yAxis, double zAxis)
        {
            Vector3D v = new Vector3D(xAxis, yAxis, zAxis);
            Rotatev(amount, v);
        }

        public void Rotatev(double amount, Vector3D axis)
        {
            // Vector3D is a struct, so only this copy is normalised and the caller's axis may have
            // any non-zero length.
            axis.Normalize();
            // Replaces all four components instead of composing with the current rotation. For
            // example, 90 degrees about (0, 0, 2) gives half-angle 45 degrees and the quaternion
            // (0, 0, 0.7071, 0.7071).
            double angle = Deg2Rad(amount);
            double result = Math.Sin(angle / 2);
            this._x = (axis.X * result);
            this._y = (axis.Y * result);
            this._z = (axis.Z * result);
            this._w = Math.Cos(angle / 2);
        }

        // Create matrix
        public void CreateMatrix(double [] pMatrix)
        {
            // Arrays of any other length are left untouched, with no error.
            if (pMatrix.Length != 16)
            {
                return;
            }

            pMatrix[0] = 1 - 2 * (_y * _y + _z * _z);
            // Entries are column-major, so index 1 is row 1, column 0, the layout glMultMatrixd
            // expects. The formula is only a pure rotation for a unit quaternion.
            pMatrix[1] = 2 * (_x * _y + _z * _w);
            pMatrix[2] = 2 * (_x * _z - _y * _w);
            pMatrix[3] = 0;

            pMatrix[4] = 2 * (_x * _y - _z * _w);
            pMatrix[5] = 1 - 2 * (_x * _x + _z * _z);
            pMatrix[6] = 2 * (_z * _y + _x * _w);
            pMatrix[7] = 0;

            pMatrix[8] = 2 * (_x * _z + _y * _w);
            pMatrix[9] = 2 * (_y * _z - _x * _w);
            pMatrix[10] = 1 - 2 * (_x * _x + _y * _y);
            pMatrix[11] = 0;

            pMatrix[12] = 0;
            pMatrix[13] = 0;
            pMatrix[14] = 0;
            pMatrix[15] = 1;

        }

        private static double Deg2Rad(double angle)
        {
            return (angle * Math.PI) / 180;
        }
    }
}
