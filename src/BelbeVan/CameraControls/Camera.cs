using System;
using System.Windows.Media.Media3D;

using Tao.OpenGl;

using SolarSystem.BelbeVan.MyMath;

namespace SolarSystem.BelbeVan.CameraControls
{
    /// <summary>
    /// Free-look camera held as a position, a look-at point and an up vector; every move shifts
    /// position and look-at together so the facing direction is preserved.
    /// </summary>
    class Camera
    {
        private Point3D pos;         // camera's position
        private Point3D view;        // camera's view
        private Vector3D up;         // camera's up vector
        private Vector3D strafe;     // camera's strafe
        private VectorFunctions vf = new VectorFunctions();
    
        public Camera()
        {
            pos = new Point3D(0.0, 0.0, 0.0);
            view = new Point3D(0.0, 0.0, 0.0);
            up = new Vector3D(0.0, 0.0, 0.0);
            strafe = new Vector3D(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Only position, look-at point and up vector are set; the strafe vector is recomputed on
        /// each strafe, so it needs no setter.
        /// </summary>
        public void SetCamera(double x, double y, double z, double xv, double yv, double zv, double xu, double yu, double zu)
        {
            pos.X = x; pos.Y = y; pos.Z = z;
            view.X = xv; view.Y = yv; view.Z = zv;
            up.X = xu; up.Y = yu; up.Z = zu;
        }

        public Point3D Position
        {
            get { return pos; }
        }

        public Point3D View
        {
            get { return view; }
        }

        public Vector3D Up
        {
            get { return up; }
        }

        /// <summary>
        /// Moves along the unit view direction, so direction is a distance in world units; a
        /// negative value moves backwards. If pos equals view, the zero vector normalizes to NaN
        /// and both points become NaN.
        /// </summary>
        public void MoveCamera(double direction)
        {
            Vector3D vView = view - pos;   // get the view vector
            vView.Normalize();             // normalize the view vector

            UpdateCamera(vView, direction);
        }

        /// <summary>
        /// Both points receive the same offset, so the view direction stays unchanged and only the
        /// camera translates.
        /// </summary>
        private void UpdateCamera(Vector3D dir, double distance)
        {
            pos += dir * distance;
            view += dir * distance;          
        }

        public void StrafeCam(double direction)
        {
            CalculateStrafe();
            UpdateCamera(strafe, direction);
        }

        /// <summary>
        /// Uses up exactly as stored, without normalizing, so the step length scales with the
        /// length of up.
        /// </summary>
        public void ChangeCamAltitude(double direction)
        {
            UpdateCamera(up, direction);
            // The camera moves up and down, but maintains orientation
        }

        private void CalculateStrafe()
        {
            Vector3D vView = view - pos;     // get the view vector
            vView.Normalize();               // normalize the view vector

            // The cross product of the view direction and up points to the camera's side; it is
            // not normalized, so strafe speed depends on the angle between view and up.
            strafe = vf.CrossProduct(vView, up);   // cross product of two 3d vectors
        }

        public void RotateCamera(double angle, double xAxis, double yAxis, double zAxis)
        {
            RotateCamera(angle, new Vector3D(xAxis, yAxis, zAxis));
        }

        public void RotateCamera(double angle, Vector3D axis)
        {
            CQuaternion q1 = new CQuaternion();
            // The offset from pos to view is embedded as a pure quaternion with w = 0 so that it
            // can be rotated by conjugation.
            CQuaternion q2 = new CQuaternion(view.X - pos.X, view.Y - pos.Y, view.Z - pos.Z, 0);

            // q1 created so that it rotates by the angle about the axis, so when it operates on the
            // vector q2, we get a rotated q2.
            q1.Rotatev(angle, axis);

            // Applying q * v * q-conjugate rotates v about the axis passed to Rotatev while
            // keeping its length.
            CQuaternion q3 = q1 * q2 * q1.Conjugate();

            // q3.w should be 0, since it represents the scalar portion of the rotated vector
            // (view - pos), so we don't need to modify it
            view.X = pos.X + q3.X;
            view.Y = pos.Y + q3.Y;
            view.Z = pos.Z + q3.Z;
        }

        public void RotateByMouse(int mousePosX, int mousePosY, int midX, int midY, double sensitivity)
        {
            // A cursor still at the centre means no rotation is needed, so the method returns
            // early.
            if ((mousePosX == midX) && (mousePosY == midY))
                return;

            // Horizontal cursor movement becomes yaw. With sensitivity 1, a cursor 20 px left of
            // the centre gives an angle of 20 / 10 = 2.
            double angleY = (midX - mousePosX) / (10 * sensitivity);
            double angleZ = (midY - mousePosY) / (10 * sensitivity);

            Vector3D vAxis;
            Vector3D vView = view - pos;

            // The pitch axis is the side vector, perpendicular to both the view and up; it is
            // normalized because the rotation needs a unit axis.
            vAxis = vf.CrossProduct(vView, up);
            vAxis.Normalize();

            RotateCamera(angleZ, vAxis);
            // Yaw always turns about the world Y axis rather than up, so the camera cannot roll.
            // Pitch is applied first, about the camera's side axis.
            RotateCamera(angleY, 0, 1, 0);
        }
    }
}
