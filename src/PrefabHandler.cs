/*
 * Places a group of enemies taken from a shared pool onto fixed spawn points when the object
 * starts, then watches how many direct children the object has. Start looks up the round manager
 * and the pool by tag, then walks slots 1 to 18 in order and skips every slot above groupSize. For
 * each slot it reads the tag of that slot's enemy reference, picks the pool list and static cursor
 * that belong to that tag, advances the cursor with a wrap to zero, and moves, re-parents and
 * freezes the chosen pooled object at the slot's point. The cursors are static members of
 * ObjectPool, so every handler in the scene draws from one shared sequence. Update later raises
 * the round manager's unitDeath flag once three or fewer direct children remain.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity creates it from a scene or prefab and drives it through Start and
/// Update; nothing in this file calls its methods directly. All configuration arrives through
/// public fields set in the Inspector, except objectPool and roundManager, which Start replaces
/// with components found by tag.
/// </summary>
public class PrefabHandler : MonoBehaviour {

	/// <summary>
	/// enemy1 through enemy18 are read only for their tag, which selects the pool list for the slot
	/// with the same number; the referenced objects are never moved, cloned or parented here. Slot
	/// k reads enemyk only when groupSize is at least k, so references above the group size may
	/// stay empty.
	/// </summary>
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public GameObject enemy9;
	public GameObject enemy10;
	public GameObject enemy11;
	public GameObject enemy12;
	public GameObject enemy13;
	public GameObject enemy14;
	public GameObject enemy15;
	public GameObject enemy16;
	public GameObject enemy17;
	/// <summary>
	/// Last enemy reference. Slot 18 is the highest slot Start handles, so a groupSize above 18
	/// still fills at most these 18 slots.
	/// </summary>
	public GameObject enemy18;


	/// <summary>
	/// childTransformPoint1 through childTransformPoint18 supply the world position and rotation
	/// for each slot and become the parent of the pooled enemy placed there. The number pairs with
	/// the enemy reference: slot 3 combines enemy3's tag with childTransformPoint3.
	/// </summary>
	public GameObject childTransformPoint1;
	public GameObject childTransformPoint2;
	public GameObject childTransformPoint3;
	public GameObject childTransformPoint4;
	public GameObject childTransformPoint5;
	public GameObject childTransformPoint6;
	public GameObject childTransformPoint7;
	public GameObject childTransformPoint8;
	public GameObject childTransformPoint9;
	public GameObject childTransformPoint10;
	public GameObject childTransformPoint11;
	public GameObject childTransformPoint12;
	public GameObject childTransformPoint13;
	public GameObject childTransformPoint14;
	public GameObject childTransformPoint15;
	public GameObject childTransformPoint16;
	public GameObject childTransformPoint17;
	/// <summary>
	/// Point for slot 18, read only when groupSize is 18 or more.
	/// </summary>
	public GameObject childTransformPoint18;

	/// <summary>
	/// Holds the seven enemy lists, their size limits and the static cursors used by Start. Any
	/// Inspector value is overwritten in Start by the ObjectPool on the object tagged
	/// GameController.
	/// </summary>
	public ObjectPool objectPool;
	/// <summary>
	/// Receives the unitDeath flag from Update. Like objectPool, it is overwritten in Start, here
	/// with the RoundManager on the object tagged EnemySpawner.
	/// </summary>
	public RoundManager roundManager;

	/// <summary>
	/// Number of leading slots Start fills. With the default 5, slots 1 to 5 are processed and 6 to
	/// 18 are skipped; at 0 or below nothing is placed and no cursor moves; any value above 18 acts
	/// like 18 because no slot beyond 18 exists.
	/// </summary>
	public int groupSize = 5;

	/// <summary>
	/// Runs every frame after Start has run, so roundManager has already been looked up when it is
	/// written here. It only ever sets unitDeath to true; nothing in this file sets it back to
	/// false.
	/// </summary>
	void Update () {

		// Transform.childCount counts direct children only; objects nested deeper in the hierarchy
		// do not add to it. Example: with 4 direct children nothing happens; once the count drops
		// to 3, or starts at 3 or fewer, the flag is set.
		if (this.gameObject.transform.childCount <= 3)
		{
			// The assignment repeats on every frame in which the count stays at 3 or below, not
			// just once when the threshold is crossed.
			roundManager.unitDeath = true;
		}
	}

	/// <summary>
	/// Runs once, before this component's first Update. The two lookups come first because every
	/// slot below indexes into objectPool. The 18 slot blocks are independent ifs, not an else
	/// chain, so they run in order 1 to 18 and each one within groupSize advances exactly one
	/// static cursor, chosen by its tag. A slot whose enemy tag is none of "1" to "7" moves no
	/// cursor and places nothing.
	/// </summary>
	void Start () {

		// FindGameObjectWithTag returns one active object carrying the tag, and the RoundManager
		// component is taken from it. The scene must contain an active object tagged EnemySpawner
		// with a RoundManager attached for this line and the write in Update to succeed.
		roundManager = GameObject.FindGameObjectWithTag ("EnemySpawner").GetComponent<RoundManager> ();
		// Same pattern for the pool: an active object tagged GameController must carry the
		// ObjectPool component, since every slot below reads its lists, limits and cursors.
		objectPool = GameObject.FindGameObjectWithTag ("GameController").GetComponent<ObjectPool> ();
			
		// Slot 1. Its body is the template every other slot repeats: pick a list by enemy1's tag,
		// advance that list's cursor, then place the element the cursor now points at onto
		// childTransformPoint1.
		if (groupSize >= 1) {
			// Tag "1" is served by enemy1List with the unsuffixed cursor n and limit
			// enemyMaxNumber; tags "2" to "7" use the suffixed names, such as n2 with
			// enemy2MaxNumber and enemy2List. String == is ordinal equality, so a tag like "01"
			// matches no branch.
			if (enemy1.gameObject.tag == "1") {
				
				// Advance, then use: the cursor moves before it is read, so the element at its old
				// value is not the one taken. Worked example with enemyMaxNumber 3 and n at 1: n
				// becomes 2 and element 2 is used; the next call gives 3; the call after that
				// finds 3 >= 3 and resets n to 0. The cursor therefore runs through 0 to
				// enemyMaxNumber inclusive, so enemy1List must have an element at index
				// enemyMaxNumber itself.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					// This test is the exact complement of the one above, so whenever the first
					// fails this branch runs; the cursor never stays where it was.
					ObjectPool.n = 0;
				}

				// Position and rotation are copied in world space from the spawn point, so the
				// enemy lands exactly on the point whatever its earlier parent or location was.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				// Assigning Transform.parent keeps the world pose just set, so the enemy stays on
				// the point and from now on moves with it: shifting or turning
				// childTransformPoint1 carries the enemy along. If this element was handed out
				// earlier and is still parented elsewhere, it leaves that parent here.
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint1.gameObject.transform;


				// GetComponent<Rigidbody> is called on the pooled element, so each element that
				// can be drawn must carry a Rigidbody for this line and the next to succeed.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				// A kinematic body ignores forces, gravity included, and moves only with its
				// transform, which here means with its parent point; with gravity also off, it
				// stays unaffected by gravity even if other code later clears isKinematic.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy1.gameObject.tag == "2") {

				// Tag "2": the same steps with cursor n2, limit enemy2MaxNumber and enemy2List.
				// Each tag has its own cursor, so placing a type-2 enemy leaves n and n3 to n7
				// untouched.
				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				// Element n2 of enemy2List goes to slot 1's point; enemy2List must hold an element
				// at index enemy2MaxNumber, since the cursor can reach that value.
				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint1.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy1.gameObject.tag == "3") {

				// Tag "3" branch, driven by n3 and enemy3MaxNumber over enemy3List.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint1.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy1.gameObject.tag == "4") {

				// Tag "4": n4, enemy4MaxNumber and enemy4List, wrapping the same way as the other
				// cursors.
				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint1.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy1.gameObject.tag == "5") {

				// Tag "5" uses n5 with enemy5MaxNumber. Edge case: with enemy5MaxNumber 0 the
				// cursor lands on 0 on every call, because 0 < 0 fails and the else branch resets
				// it.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint1.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy1.gameObject.tag == "6") {

				// Tag "6" branch over enemy6List and its cursor n6.
				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint1.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy1.gameObject.tag == "7") {

				// Tag "7" is the last type handled; a higher or non-numeric tag falls past this
				// branch, and the slot is left unfilled.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint1.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint1.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint1.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}
		// Slot 2 is checked whatever slot 1 did: even if enemy1's tag matched no branch, slot 2
		// still runs when groupSize is 2 or more. Its steps mirror slot 1 but read enemy2's tag
		// and place onto childTransformPoint2.
		if (groupSize >= 2) {
			// When enemy1 and enemy2 share a tag they draw consecutive cursor values. Example with
			// enemyMaxNumber 5 and n at 2 before Start: slot 1 takes index 3, slot 2 takes index
			// 4.
			if (enemy2.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				// Parenting to childTransformPoint2 ties this enemy to slot 2's point; the
				// world-space copy just before means the enemy does not jump when its parent
				// changes.
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy2.gameObject.tag == "2") {

				// Example for type 2 at slot 2: if slot 1 was also type 2 and left n2 equal to
				// enemy2MaxNumber, this test fails and n2 restarts at 0.
				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy2.gameObject.tag == "3") {

				// Type 3 at slot 2 advances n3 by one, independently of whatever slot 1 chose.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy2.gameObject.tag == "4") {

				// Type 4 at slot 2; n4 starts from the value left by any earlier slot or handler.
				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy2.gameObject.tag == "5") {

				// Type 5 at slot 2, using n5 and enemy5MaxNumber.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy2.gameObject.tag == "6") {

				// Type 6 at slot 2, using n6 and enemy6MaxNumber.
				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy2.gameObject.tag == "7") {

				// Type 7 at slot 2, using n7 and enemy7MaxNumber.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint2.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint2.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint2.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 3. Example: with groupSize 3 this block runs and every block from slot 4 onward is
		// skipped, so enemy4 to enemy18 and their points are never read.
		if (groupSize >= 3) {
			if (enemy3.gameObject.tag == "1") {
				
				// The shared cursor n may already have been advanced by slots 1 and 2 and by any
				// other handler whose Start ran earlier, so the index taken here depends on that
				// whole sequence, not on this slot alone.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint3.gameObject.transform;


				// Gravity off and kinematic on, as for every placed enemy, so the physics step
				// does not pull this one off childTransformPoint3.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy3.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint3.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy3.gameObject.tag == "3") {

				// Type 3 at slot 3; the list index comes from n3 after it has been stepped, never
				// from its earlier value.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint3.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy3.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint3.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy3.gameObject.tag == "5") {

				// Type 5 at slot 3. If n5 is 1 and enemy5MaxNumber is 4, n5 becomes 2 and element
				// 2 of enemy5List is placed.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint3.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy3.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint3.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy3.gameObject.tag == "7") {

				// Type 7 at slot 3; a wrap here resets n7 only, leaving the other six cursors
				// where they were.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint3.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint3.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint3.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 4, binding enemy4's tag to childTransformPoint4; runs only when groupSize is 4 or
		// more.
		if (groupSize >= 4) {
			if (enemy4.gameObject.tag == "1") {
				
				// Type 1 at slot 4. Worked sequence with enemyMaxNumber 2 and n starting at 0,
				// slots 1 to 4 all tagged "1": indexes 1, 2, 0, 1 are taken, so slot 4 reuses
				// element 1 and moves it away from slot 1's point.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				// The world position of childTransformPoint4 is read at the moment Start runs;
				// later movement of the point reaches the enemy only through the parenting a few
				// lines down.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy4.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy4.gameObject.tag == "3") {

				// Type 3 at slot 4, continuing n3 from slots 1 to 3.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy4.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy4.gameObject.tag == "5") {

				// Type 5 at slot 4, continuing n5 from slots 1 to 3.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy4.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy4.gameObject.tag == "7") {

				// Type 7 at slot 4, continuing n7 from slots 1 to 3.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint4.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint4.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint4.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 5, the last slot processed with the default groupSize of 5.
		if (groupSize >= 5) {
			if (enemy5.gameObject.tag == "1") {
				
				// Type 1 at slot 5; with all five default slots tagged "1" and no other handler
				// involved, n is advanced five times during this Start, wrapping as often as
				// enemyMaxNumber requires.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				// With isKinematic set, forces and collisions no longer move this body; only
				// transform changes, here inherited from childTransformPoint5, do.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy5.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy5.gameObject.tag == "3") {

				// Type 3 at slot 5, drawn from enemy3List at the stepped n3.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy5.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy5.gameObject.tag == "5") {

				// Type 5 at slot 5; with enemy5MaxNumber 1 the cursor alternates between 1 and 0
				// on successive calls.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy5.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy5.gameObject.tag == "7") {

				// Type 7 at slot 5, drawn from enemy7List at the stepped n7.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint5.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint5.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint5.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 6 is the first slot beyond the default groupSize, so it runs only when groupSize
		// has been raised to 6 or more before Start runs.
		if (groupSize >= 6) {
			// enemy6 must be assigned whenever groupSize reaches 6, because its tag is read here
			// before any branch is chosen.
			if (enemy6.gameObject.tag== "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				// Element n of enemy1List is moved onto childTransformPoint6 in world space, then
				// parented below.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;
			}
			else if(enemy6.gameObject.tag== "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;
			}
			else if(enemy6.gameObject.tag== "3") {

				// Type 3 at slot 6, same cursor rule with n3.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;
			}

			else if(enemy6.gameObject.tag== "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;
			}
			else if(enemy6.gameObject.tag== "5") {

				// Type 5 at slot 6, same cursor rule with n5.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;
			}
			else if(enemy6.gameObject.tag== "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;
			}
			else if(enemy6.gameObject.tag== "7") {

				// Type 7 at slot 6, same cursor rule with n7.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint6.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint6.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint6.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;
			}
		}



		// Slot 7, reading enemy7's tag and placing onto childTransformPoint7.
		if (groupSize >= 7) {
			if (enemy7.gameObject.tag == "1") {
				
				// Worked wrap with enemyMaxNumber 4: if earlier slots left n at 4, this slot
				// resets it to 0 and takes element 0, which, with a cursor that starts at 0 or
				// above, is reached only after a wrap.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy7.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy7.gameObject.tag == "3") {

				// Type 3 at slot 7, stepping n3 against enemy3MaxNumber.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy7.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy7.gameObject.tag == "5") {

				// Type 5 at slot 7, stepping n5 against enemy5MaxNumber.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy7.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy7.gameObject.tag == "7") {

				// Type 7 at slot 7: the enemy7 reference and the tag "7" coincide here only by
				// numbering; the type always comes from the tag.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint7.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint7.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint7.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 8; like every slot from 6 on, it needs groupSize raised above the default.
		if (groupSize >= 8) {
			if (enemy8.gameObject.tag == "1") {
				
				// After a wrap, the index handed out may belong to an element an earlier slot or
				// handler already placed; that element is then moved here. With enemyMaxNumber 3,
				// at most four distinct type-1 enemies, indexes 0 to 3, can stand on points at the
				// same time.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				// The enemy now hangs under childTransformPoint8 and inherits its later movement.
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy8.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;


			} else if (enemy8.gameObject.tag == "3") {

				// Type 3 at slot 8; the number of distinct type-3 enemies on points at once is
				// capped at enemy3MaxNumber plus one in the same way.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;


			} else if (enemy8.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy8.gameObject.tag == "5") {

				// Type 5 at slot 8, capped the same way by enemy5MaxNumber.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy8.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy8.gameObject.tag == "7") {

				// Type 7 at slot 8, capped the same way by enemy7MaxNumber.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint8.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint8.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint8.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 9; its enemy and point fields are read only when groupSize is 9 or more.
		if (groupSize >= 9) {
			if (enemy9.gameObject.tag == "1") {
				
				// ObjectPool.n is static, so two handlers starting in the same frame continue one
				// sequence: if the first leaves n at 2, the second's first type-1 slot takes index
				// 3, given an enemyMaxNumber of 3 or more.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint9.gameObject.transform;


				// Gravity is turned off for the slot 9 enemy, then the next line makes it
				// kinematic.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy9.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint9.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy9.gameObject.tag == "3") {

				// Type 3 at slot 9; n3 is shared with every other handler just like n.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint9.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy9.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint9.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy9.gameObject.tag == "5") {

				// Type 5 at slot 9; n5 is shared with every other handler just like n.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint9.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy9.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint9.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy9.gameObject.tag == "7") {

				// Type 7 at slot 9; n7 is shared with every other handler just like n.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint9.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint9.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint9.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}



		// Slot 10, placing onto childTransformPoint10 when groupSize is 10 or more.
		if (groupSize >= 10) {
			if (enemy10.gameObject.tag == "1") {
				
				// Type 1 at slot 10. Example with enemyMaxNumber 9, n starting at 0 and slots 1 to
				// 10 all tagged "1": slots 1 to 9 take indexes 1 to 9, and slot 10 wraps to 0.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				// Re-parenting moves the enemy in the hierarchy; if it was drawn again after a
				// wrap, its former parent's child count drops by one at this moment.
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy10.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy10.gameObject.tag == "3") {

				// Type 3 at slot 10, stepping n3 before indexing enemy3List.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;
			} else if (enemy10.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy10.gameObject.tag == "5") {

				// Type 5 at slot 10, stepping n5 before indexing enemy5List.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;
			} else if (enemy10.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;
			} else if (enemy10.gameObject.tag == "7") {

				// Type 7 at slot 10, stepping n7 before indexing enemy7List.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint10.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint10.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint10.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;
			}
		}

		// Slot 11, pairing enemy11 with childTransformPoint11.
		if (groupSize >= 11) {
			// Only the tag of enemy11 matters, so several slots may reference the same object to
			// get the same enemy type.
			if (enemy11.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint11.gameObject.transform;


				// The Rigidbody is fetched afresh from this pooled element; every element of every
				// list a slot might draw needs one.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy11.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint11.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy11.gameObject.tag == "3") {

				// Type 3 at slot 11, using n3, enemy3MaxNumber and enemy3List.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint11.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy11.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint11.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy11.gameObject.tag == "5") {

				// Type 5 at slot 11, using n5, enemy5MaxNumber and enemy5List.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint11.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy11.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint11.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy11.gameObject.tag == "7") {

				// Type 7 at slot 11, using n7, enemy7MaxNumber and enemy7List.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint11.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint11.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint11.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 12, processed when groupSize is 12 or more.
		if (groupSize >= 12) {
			// String == is ordinal and case-sensitive, so a tag with surrounding spaces or leading
			// zeros falls through every branch and slot 12 stays empty with no cursor moved.
			if (enemy12.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				// World position and rotation copied from childTransformPoint12 before the parent
				// changes.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy12.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy12.gameObject.tag == "3") {

				// Type 3 at slot 12; n3 may equal enemy3MaxNumber here only if the list has that
				// many plus one elements, per the cursor range.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy12.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy12.gameObject.tag == "5") {

				// Type 5 at slot 12, following the same advance-then-use rule.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy12.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy12.gameObject.tag == "7") {

				// Type 7 at slot 12, following the same advance-then-use rule.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint12.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint12.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint12.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 13. Example with groupSize 13 where slots 1 to 13 carry tag "1" seven times and "2"
		// six times: Start advances n seven times and n2 six times, each wrapping by its own
		// limit.
		if (groupSize >= 13) {
			if (enemy13.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				// The slot 13 enemy is put at childTransformPoint13's world position before being
				// parented.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy13.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy13.gameObject.tag == "3") {

				// Type 3 at slot 13, stepping n3 against enemy3MaxNumber.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy13.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy13.gameObject.tag == "5") {

				// Type 5 at slot 13, stepping n5 against enemy5MaxNumber.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy13.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy13.gameObject.tag == "7") {

				// Type 7 at slot 13, stepping n7 against enemy7MaxNumber.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint13.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint13.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint13.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 14, processed when groupSize is 14 or more.
		if (groupSize >= 14) {
			// enemy14 and childTransformPoint14 must both be assigned once groupSize reaches 14;
			// below that neither is touched.
			if (enemy14.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				// The enemy becomes a child of childTransformPoint14, not of this handler's own
				// object.
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy14.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy14.gameObject.tag == "3") {

				// Type 3 at slot 14, drawn from enemy3List.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy14.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy14.gameObject.tag == "5") {

				// Type 5 at slot 14, drawn from enemy5List.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy14.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy14.gameObject.tag == "7") {

				// Type 7 at slot 14, drawn from enemy7List.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint14.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint14.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint14.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 15, processed when groupSize is 15 or more.
		if (groupSize >= 15) {
			if (enemy15.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				// Position and rotation are set before the parent; since the parent setter
				// preserves world pose, doing it the other way round ends with the same final pose
				// on the point.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy15.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy15.gameObject.tag == "3") {

				// Type 3 at slot 15; with enemy3MaxNumber 0 every type-3 slot takes element 0, so
				// they all move the same object and only the last such slot keeps it.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy15.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy15.gameObject.tag == "5") {

				// Type 5 at slot 15, drawn from enemy5List at the stepped n5.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy15.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy15.gameObject.tag == "7") {

				// Type 7 at slot 15, drawn from enemy7List at the stepped n7.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint15.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint15.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint15.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 16, processed when groupSize is 16 or more.
		if (groupSize >= 16) {
			if (enemy16.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint16.gameObject.transform;


				// Gravity is switched off before kinematic is switched on; both properties end as
				// set whatever the order.
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy16.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint16.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy16.gameObject.tag == "3") {

				// Type 3 at slot 16, drawn from enemy3List at the stepped n3.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint16.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy16.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint16.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy16.gameObject.tag == "5") {

				// Type 5 at slot 16, drawn from enemy5List at the stepped n5.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint16.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy16.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint16.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy16.gameObject.tag == "7") {

				// Type 7 at slot 16, drawn from enemy7List at the stepped n7.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint16.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint16.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint16.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 17, the second to last slot, processed when groupSize is 17 or more.
		if (groupSize >= 17) {
			if (enemy17.gameObject.tag == "1") {
				
				// Type 1 at slot 17. With enemyMaxNumber 20, n at 0 and all 17 slots tagged "1",
				// indexes 1 to 17 are taken and no wrap occurs.
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				// Slot 17's enemy follows childTransformPoint17 from here on.
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy17.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy17.gameObject.tag == "3") {

				// Type 3 at slot 17, advancing n3 once.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy17.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy17.gameObject.tag == "5") {

				// Type 5 at slot 17, advancing n5 once.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy17.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy17.gameObject.tag == "7") {

				// Type 7 at slot 17, advancing n7 once.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint17.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint17.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint17.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

		// Slot 18, the final block; after it Start returns and the handler does nothing more
		// except Update watching its child count.
		if (groupSize >= 18) {
			// Over the whole of Start, n advances exactly once for each slot up to groupSize whose
			// tag is "1", wrapping as needed.
			if (enemy18.gameObject.tag == "1") {
				
				if (ObjectPool.n < objectPool.enemyMaxNumber) {
					ObjectPool.n = ObjectPool.n + 1;
				} else if (ObjectPool.n >= objectPool.enemyMaxNumber) {
					ObjectPool.n = 0;
				}

				// The slot 18 enemy is placed at childTransformPoint18's world position and
				// rotation.
				objectPool.enemy1List [ObjectPool.n].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy1List [ObjectPool.n].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy1List [ObjectPool.n].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy1List [ObjectPool.n].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy18.gameObject.tag == "2") {

				if (ObjectPool.n2 < objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = ObjectPool.n2 + 1;
				} else if (ObjectPool.n2 >= objectPool.enemy2MaxNumber) {
					ObjectPool.n2 = 0;
				}

				objectPool.enemy2List [ObjectPool.n2].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy2List [ObjectPool.n2].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy2List [ObjectPool.n2].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy2List [ObjectPool.n2].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy18.gameObject.tag == "3") {

				// Type 3 at slot 18, the last chance in this Start to advance n3.
				if (ObjectPool.n3 < objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = ObjectPool.n3 + 1;
				} else if (ObjectPool.n3 >= objectPool.enemy3MaxNumber) {
					ObjectPool.n3 = 0;
				}

				objectPool.enemy3List [ObjectPool.n3].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy3List [ObjectPool.n3].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy3List [ObjectPool.n3].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy3List [ObjectPool.n3].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy18.gameObject.tag == "4") {

				if (ObjectPool.n4 < objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = ObjectPool.n4 + 1;
				} else if (ObjectPool.n4 >= objectPool.enemy4MaxNumber) {
					ObjectPool.n4 = 0;
				}

				objectPool.enemy4List [ObjectPool.n4].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy4List [ObjectPool.n4].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy4List [ObjectPool.n4].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy4List [ObjectPool.n4].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy18.gameObject.tag == "5") {

				// Type 5 at slot 18, the last chance in this Start to advance n5.
				if (ObjectPool.n5 < objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = ObjectPool.n5 + 1;
				} else if (ObjectPool.n5 >= objectPool.enemy5MaxNumber) {
					ObjectPool.n5 = 0;
				}

				objectPool.enemy5List [ObjectPool.n5].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy5List [ObjectPool.n5].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy5List [ObjectPool.n5].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy5List [ObjectPool.n5].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy18.gameObject.tag == "6") {

				if (ObjectPool.n6 < objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = ObjectPool.n6 + 1;
				} else if (ObjectPool.n6 >= objectPool.enemy6MaxNumber) {
					ObjectPool.n6 = 0;
				}

				objectPool.enemy6List [ObjectPool.n6].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy6List [ObjectPool.n6].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy6List [ObjectPool.n6].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().useGravity = false;
				objectPool.enemy6List [ObjectPool.n6].GetComponent<Rigidbody> ().isKinematic = true;

			} else if (enemy18.gameObject.tag == "7") {

				// The value left in n7 after this step is where the next handler or other code
				// using this cursor continues.
				if (ObjectPool.n7 < objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = ObjectPool.n7 + 1;
				} else if (ObjectPool.n7 >= objectPool.enemy7MaxNumber) {
					ObjectPool.n7 = 0;
				}

				objectPool.enemy7List [ObjectPool.n7].transform.position = childTransformPoint18.gameObject.transform.position;
				objectPool.enemy7List [ObjectPool.n7].transform.rotation = childTransformPoint18.gameObject.transform.rotation;
				objectPool.enemy7List [ObjectPool.n7].transform.parent = childTransformPoint18.gameObject.transform;


				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().useGravity = false;
				// Final write of Start: the slot 18 enemy of type 7 is frozen on its point,
				// completing the group.
				objectPool.enemy7List [ObjectPool.n7].GetComponent<Rigidbody> ().isKinematic = true;

			}
		}

	}
}
