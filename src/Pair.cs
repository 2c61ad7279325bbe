/*
 * Holds two reference-typed values, X and Y, each settable independently.
 */
namespace TextKoshou
{
	class Pair<A, B>
		where A : class
		where B : class
	{
		private A x;
		public A X {
			get { return x; }
			set { x = value; }
		}
		private B y;
		public B Y {
			get { return y; }
			set { y = value; }
		}
	}
}
