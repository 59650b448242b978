namespace TelvoTor.Utilities.GenericUtils
{
	public static class SwapUtills
	{
		/// <summary>
		/// Меняет местами значения левой и правой переменных
		/// </summary>
		/// <typeparam name="T">Тип переменной</typeparam>
		/// <param name="left">Левая переменная</param>
		/// <param name="right">Правая переменная</param>
		public static void Swap<T>(ref T left, ref T right)
		{
			// Keeps the original left value, which is overwritten before right receives it.
			T tempT = left;
			left = right;
			right = tempT;
		}
	}
}
