using System;
using UnityEngine;

// The start: plays the Unity host's part (see Host) and takes its inputs from the command line, in order.
public static class Program {

	public static void Main (string[] args) {
		Host host = new Host ();
		Console.WriteLine (host.Status ("start"));
		foreach (string input in args) {
			host.Take (input);
			Console.WriteLine (host.Status (input));
			if (Application.quitting) {
				break;
			}
		}
	}
}
