using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Plays the engine's part for one frame: a particle per energy given, at x = its index.
public static class Program
{
	public static void Main(string[] args) {
		var emitter = new GameObject().AddComponent<ParticleEmitter>();
		var script = emitter.gameObject.AddComponent<rainscript>();
		script.explosionObject = new GameObject().AddComponent<Transform>();
		emitter.particles = args.Select((energy, i) => new Particle {
			position = new Vector3 { x = i }, energy = float.Parse(energy, CultureInfo.InvariantCulture) }).ToArray();

		script.LateUpdate();

		foreach (var particle in emitter.particles) Console.WriteLine("kept " + particle.energy);
		foreach (var explosion in UnityEngine.Object.scene) Console.WriteLine("explosion at " + explosion.position.x);
	}
}
