using System;
using AdvAlchemy;

namespace AdvAlchemyExample
{
	/// <summary>
	/// Opens the application object as a .NET caller of the type library does. Where the COM server
	/// cannot be had (Mono on Linux has no COM) it says so and ends with exit code 1.
	/// </summary>
	class Program
	{
		static int Main()
		{
			try
			{
				AdvApplication app = new AdvApplication();
				Console.WriteLine("Opened the application object: " + app.GetType().FullName);
				return 0;
			}
			catch (Exception e)
			{
				Console.WriteLine("No COM server for the application object can be had here: " + e.GetType().Name + ": " + e.Message);
				return 1;
			}
		}
	}
}
