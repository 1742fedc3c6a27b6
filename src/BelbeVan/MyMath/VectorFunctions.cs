/*
 * Vector helpers: CrossProduct computes the cross product of two Vector3D values, while DotProduct
 * returns their component-wise products as a Vector3D rather than a summed scalar.
 */
using System.Windows.Media.Media3D;

namespace SolarSystem.BelbeVan.MyMath
{
	class VectorFunctions
	{
		public Vector3D CrossProduct(Vector3D a) { return CrossProduct(a, a); }
		public Vector3D CrossProduct(Vector3D a, Vector3D b) 
		{ return new Vector3D() 
			{ 
				X=(a.Y * b.Z)- (a.Z * b.Y), 
				Y=-((a.X * b.Z) - (a.Z * b.X)), 
				Z=(a.X * b.Y) - (a.Y * b.X) }; 
		}
		
		public Vector3D DotProduct(Vector3D a) { return DotProduct(a, a); }
		public Vector3D DotProduct(Vector3D a, Vector3D b) { return new Vector3D() { X=a.X*b.X, Y=a.Y*b.Y, Z=a.Z*b.Z }; }
	}
}
