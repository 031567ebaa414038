// The start: does the engine's part for src/ and no more.
using System;
using UnityEngine;

public class Host {
	public static void Main (string[] args) {
		// An optional first argument names a RuntimePlatform member, parsed by name; without it
		// the static platform keeps its current value.
		if(args.Length > 0)
			Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
		Transform bikeBody = new Transform { localEulerAngles = new Vector3(80, 30, 45) };
		Rigidbody bike = new Rigidbody { transform = bikeBody, velocity = new Vector3(0, 0, 2) };
		bike.rigidbody = bike;
		CarMain car = new CarMain { bike = bike, bikeControl = true };
		Transform target = new Transform { position = new Vector3(0, 0, 30), collider = new Collider() };
		target.collider.transform = target;
		Transform eye = new Transform();
		Distance view = new Distance { transform = eye, rigidbody = new Rigidbody { transform = eye },
			Target_to_look_at = target, Object_to_follow = bikeBody, textObject = new UnityEngine.UI.Text() };
		car.Awake();
		car.Start();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			// Each input line is one frame: the key is cleared first so a key counts only on the
			// line it is typed, and with several bare words the last one wins.
			Input.pressed = null;
			foreach(string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = word.Split('=');
				if(pair.Length == 1)
					Input.pressed = Enum.Parse<KeyCode>(word);
				else if(pair[0] == "tilt")
					Input.acceleration.x = float.Parse(pair[1]);
				else
				{
					// Any other name=value pair sets a public static field of CarMain by
					// reflection, converted to that field's type; a name with no such field leaves
					// field null and throws.
					var field = typeof(CarMain).GetField(pair[0]);
					field.SetValue(null, Convert.ChangeType(pair[1], field.FieldType));
				}
			}
			// The body moves by its whole velocity once per frame, then the fixed step runs before
			// the frame update, and the line printed below shows their results.
			bikeBody.position = bikeBody.position + bike.velocity;
			car.FixedUpdate();
			view.FixedUpdate();
			car.Update();
			view.Update();
			Console.WriteLine("accel {0} steer {1} NOS {2} tilt {3} cam {4} bike {5} angles {6} dist {7} at {8} look {9}",
				car.accel, car.steer, car.NOS, car.tiltControl, car.cameraSwitch, bikeBody.position,
				bikeBody.localEulerAngles, view.textObject.text, eye.position, eye.forward);
		}
	}
}
