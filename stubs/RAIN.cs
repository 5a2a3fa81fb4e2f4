// Stand-in for the RAIN AI plug-in, which is not rebuilt here: an AIRig whose AI keeps a working memory of
// named items and prints an item when its value changes. The other namespaces are those the game names with
// `using`, each holding an internal type so that it exists outside this assembly.
using System;
using System.Collections.Generic;

namespace RAIN.Core
{
	public class AIRig : UnityEngine.MonoBehaviour
	{
		public AI AI = new AI ();
	}

	public class AI
	{
		public Memory WorkingMemory = new Memory ();
	}

	public class Memory
	{
		public readonly Dictionary<string, object> items = new Dictionary<string, object> ();

		public void SetItem<T> (string itemName, T value)
		{
			object old;
			if (!items.TryGetValue (itemName, out old) || !Equals (old, value))
				Console.WriteLine (itemName + " = " + value);
			items[itemName] = value;
		}
	}
}

namespace RAIN.Action { class Named { } }
namespace RAIN.Animation { class Named { } }
namespace RAIN.BehaviorTrees { class Named { } }
namespace RAIN.Entities { class Named { } }
namespace RAIN.Examples { class Named { } }
namespace RAIN.Motion { class Named { } }
namespace RAIN.Navigation { class Named { } }
namespace RAIN.Navigation.Threading { class Named { } }
namespace RAIN.Perception.Sensors { class Named { } }
namespace RAIN.Serialization { class Named { } }
