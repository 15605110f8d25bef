/*
 * Checks rainscript's LateUpdate through the example program and directly: particles with energy
 * above 10 are removed and, when an explosion object is set, spawn a copy at their position, while
 * 10 or less stays.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RainscriptTests
{
	[Fact]
	public void ExampleKeepsLowEnergyAndExplodesTheRest() {
		var output = new StringWriter();
		// Captures printed lines so they can be compared.
		Console.SetOut(output);
		Program.Main(new[] { "3", "10", "10.1", "12", "5" });
		Assert.Equal(new[] { "kept 3", "kept 10", "kept 5", "explosion at 2", "explosion at 3" },
			output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void WithoutExplosionObjectBurstParticlesOnlyVanish() {
		// The scene list is static, so earlier runs' copies must go before checking it stays
		// empty.
		UnityEngine.Object.scene.Clear();
		var emitter = new GameObject().AddComponent<ParticleEmitter>();
		emitter.particles = new[] { new Particle { energy = 11 }, new Particle { energy = 4 } };
		emitter.gameObject.AddComponent<rainscript>().LateUpdate();
		Assert.Equal(new[] { 4f }, emitter.particles.Select(p => p.energy));
		Assert.Empty(UnityEngine.Object.scene);
	}
}
