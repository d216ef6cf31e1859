/*
 * Shows one car at a time from this object's children, chosen by the static CRT_INDEX, with MAX
 * set to the child count. Start picks the car from track-builder mode or the saved choice, applies
 * every car's saved decal and activates the saved tyre. Decal previews swap the body material's
 * texture, are saved only when GetDecalLock returns 2, and are undone by ResetCarBodyDecal
 * otherwise. The arrow methods step CRT_INDEX and refresh the tyre, title, GarageEvent upgrade UI
 * and arrow buttons. Each car child is expected to hold its tyre groups under child 0 and its body
 * mesh at child 1's first child.
 */
using UnityEngine;
using LitJson;


public class GarageCarManager : MonoBehaviour
{
		public static GarageCarManager instance = null;
		public Transform textCarTitle;
		#region CARINDEX_MAX
		/// <summary>
		/// Static, so the selected car index is shared with other scripts.
		/// </summary>
		public static int CRT_INDEX;
		public static int MAX;
		#endregion
		
		#region CARS_TEXTURES
		/// <summary>
		/// Each array is indexed by decal index; FatchTexture picks the array from the car index.
		/// </summary>
		public Texture[] textureBasicCar;
		public Texture[] textureBoneShaker;
		public Texture[] textureBurtal;
		public Texture[] textureDustin;
		public Texture[] textureNinja;
		public Texture[] textureOdare;
		public Texture[] textureSkullCraker;
		public Texture[] textureBattle;
		#endregion

		
		/// <summary>
		/// Non-null only while a decal preview is active; previousTexture keeps the texture to
		/// restore.
		/// </summary>
		private Transform tempCarBody;
		private Texture previousTexture;
		private Material tempMaterial;
		/// <summary>
		/// Last previewed decal, checked by ResetCarBodyDecal to decide whether to restore.
		/// </summary>
		private int CURRENT_DECAL_INDEX;
			
		void Start()
		{	
				instance = this;
				// MAX must be set before SetUserCar and InitDecal loop over the children.
				MAX = transform.childCount;
				SetUserCar ();
				tempCarBody = null;
				previousTexture = null;
				tempMaterial = null;
				InitDecal();
				ChangeTyre(UserRecord.GetUserTyre(), false);
		}

		public void InitDecal()
		{
			int decalIndex = 0;
			Transform carBody = null;
			for(int i = 0; i < MAX; i++)
			{
				decalIndex = UserRecord.GetUserDecal (i);
				// Body mesh path for car i; each car's saved decal is applied, not just the
				// visible one.
				carBody = transform.GetChild(i).GetChild(1).GetChild(0);
				tempMaterial = carBody.GetComponent<MeshRenderer>().material;
				tempMaterial.mainTexture = FatchTexture (decalIndex, i);
			}
			tempMaterial = null;
		}

		public void ChangeDecal(int decalIndex)
		{
			CURRENT_DECAL_INDEX = decalIndex;
			// Only the first preview captures the body and its original texture, so later previews
			// never overwrite previousTexture.
			if(tempCarBody == null)
			{
				tempCarBody = transform.GetChild(CRT_INDEX).GetChild(1).GetChild(0);
				tempMaterial = tempCarBody.GetComponent<MeshRenderer>().material;
				previousTexture = tempMaterial.mainTexture;
			}
			else
			{
				tempMaterial = tempCarBody.GetComponent<MeshRenderer>().material;
			}
			
			tempMaterial.mainTexture = FatchTexture (decalIndex, CRT_INDEX);
			// Only a decal whose lock value is 2 is stored as the car's choice.
			if(UserRecord.GetDecalLock(decalIndex) == 2)
				UserRecord.SetUserDecal(CRT_INDEX, decalIndex);
		}
		
		/// <summary>
		/// Shows the saved tyre on the current car, like ChangeTyre without the animation.
		/// </summary>
		public void ResetCarTyre()
		{
			Transform tyresObj = transform.GetChild(CRT_INDEX).GetChild(0);
			Transform tyreBase = tyresObj.GetChild(Constant.DECAL_ZER0);
			Transform tyreBlueArea = tyresObj.GetChild(Constant.DECAL_ONE);
			Transform tyreBlackArea = tyresObj.GetChild(Constant.DECAL_TWO);
			Transform tyreRim = tyresObj.GetChild(Constant.DECAL_THREE);
			int childCount = tyreBase.childCount;
			
			for(int i = 0; i < childCount; i++) 
			{
				if(i == UserRecord.GetUserTyre()) 
				{
					tyreBase.GetChild(i).gameObject.SetActive(true);
					tyreBlueArea.GetChild(i).gameObject.SetActive(true);
					tyreBlackArea.GetChild(i).gameObject.SetActive(true);
					tyreRim.GetChild(i).gameObject.SetActive(true);
				} 
				else 
				{
					tyreBase.GetChild(i).gameObject.SetActive(false);
					tyreBlueArea.GetChild(i).gameObject.SetActive(false);
					tyreBlackArea.GetChild(i).gameObject.SetActive(false);
					tyreRim.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			// Clears the flag that makes GarageCam ignore touches.
			Constant.MOUSE_OVER = false;
		}
		
		
		public void ResetCarBodyDecal()
		{
			if(tempCarBody != null)
			{
				// An unlocked decal stays on the car; any other one is reverted to the captured
				// texture.
				if(UserRecord.GetDecalLock(CURRENT_DECAL_INDEX) == 2)
				{
					tempCarBody = null;
					previousTexture = null;
					tempMaterial = null;
				}
				else
				{
					tempMaterial.mainTexture = previousTexture;				
					tempCarBody = null;
					previousTexture = null;
					tempMaterial = null;
				}
			}
		}

		/// <summary>
		/// Car index order here differs from the field order; any car index outside 0 to 7 returns
		/// null.
		/// </summary>
		Texture FatchTexture(int decalIndex, int carIndex)
		{
			Texture tempTexture = null;
			switch( carIndex )
			{
				case 0:
					tempTexture = textureBasicCar[decalIndex];
					break;

				case 1:
					tempTexture = textureOdare[decalIndex];
					break;

				case 2:
					tempTexture = textureNinja[decalIndex];
					break;

				case 3:
					tempTexture = textureDustin[decalIndex];
					break;

				case 4:
					tempTexture = textureBurtal[decalIndex];
					break;

				case 5:
					tempTexture = textureBoneShaker[decalIndex];
					break;

				case 6:
					tempTexture = textureSkullCraker[decalIndex];
					break;

				case 7:
					tempTexture = textureBattle[decalIndex];
					break;
			}
			return tempTexture;
		}

		public void ChangeTyre(int tyreIndex, bool isAnim)
		{
			// The SHOW trigger fires only when isAnim is true and tyreIndex matches a child; an
			// out-of-range index hides every tyre.
			Animator animator = transform.GetChild(CRT_INDEX).GetChild(1).GetComponent<Animator>();
			Transform tyresObj = transform.GetChild(CRT_INDEX).GetChild(Constant.DECAL_ZER0);
			Transform tyreBase = tyresObj.GetChild(Constant.DECAL_ZER0);
			Transform tyreBlueArea = tyresObj.GetChild(Constant.DECAL_ONE);
			Transform tyreBlackArea = tyresObj.GetChild(Constant.DECAL_TWO);
			Transform tyreRim = tyresObj.GetChild(Constant.DECAL_THREE);	
			int childCount = tyreBase.childCount;
			
			for(int i = 0; i < childCount; i++) 
			{
				if (i == tyreIndex)
				{
					tyreBase.GetChild(i).gameObject.SetActive(true);
					tyreBlueArea.GetChild(i).gameObject.SetActive(true);
					tyreBlackArea.GetChild(i).gameObject.SetActive(true);
					tyreRim.GetChild(i).gameObject.SetActive(true);
					if(isAnim)
						animator.SetTrigger("SHOW");
				}
				else
				{
					tyreBase.GetChild(i).gameObject.SetActive(false);
					tyreBlueArea.GetChild(i).gameObject.SetActive(false);
					tyreBlackArea.GetChild(i).gameObject.SetActive(false);
					tyreRim.GetChild(i).gameObject.SetActive(false);
				}
				
			}
			Constant.MOUSE_OVER = false;
		}
		
		public void LeftArrowCar()
		{
			// Stops at index 0; ArrowShoHide still runs so the buttons match the bounds.
			if(CRT_INDEX > Constant.ZERO) 
			{
				// The old car is hidden before the index changes, so only one car stays active.
				transform.GetChild(CRT_INDEX).gameObject.SetActive(false);
				CRT_INDEX --;
				SwitchUserCurrentCar();
				transform.GetChild(CRT_INDEX).gameObject.SetActive(true);
				SetCarTitleText(CRT_INDEX);
				ChangeTyre(UserRecord.GetUserTyre(), false);

				//added for garage upgrade btn
				GarageEvent.instance.CarUpgradeBtnUILogic(CRT_INDEX);
				GarageEvent.instance.CarUpgradeInfoUILogic(CRT_INDEX);
			}
			ArrowShoHide();
		}
		
		public void RightArrowCar()
		{
			// Upper bound is MAX minus DECAL_ONE, the same bound ArrowShoHide uses to disable
			// child 1.
			if(CRT_INDEX < (MAX-Constant.DECAL_ONE)) 
			{
				transform.GetChild(CRT_INDEX).gameObject.SetActive(false);
				CRT_INDEX ++;
				SwitchUserCurrentCar();
				transform.GetChild(CRT_INDEX).gameObject.SetActive(true);
				SetCarTitleText(CRT_INDEX);
				ChangeTyre(UserRecord.GetUserTyre(), false);

				//added for garage upgrade btn
				GarageEvent.instance.CarUpgradeBtnUILogic(CRT_INDEX);
				GarageEvent.instance.CarUpgradeInfoUILogic(CRT_INDEX);
			}
			ArrowShoHide();
		}
		
		void SwitchUserCurrentCar()
		{
			// Browsing saves the car as the user's choice only when its lock value is 2.
			if( UserRecord.GetCarLock(CRT_INDEX) == 2 )
				UserRecord.SetUserCar(CRT_INDEX);
		}
		
		public void SetUserCar()
		{
			// When GO_TO_TRACK_BUILDER is 2 or 3, CAR_OPEN_INDEX overrides the saved car.
			if (Constant.GO_TO_TRACK_BUILDER == 2 || Constant.GO_TO_TRACK_BUILDER == 3) 
			{
				CRT_INDEX = Constant.CAR_OPEN_INDEX;
			} 
			else
			{
				CRT_INDEX = UserRecord.GetUserCar();
			}
			// Activates exactly the car at CRT_INDEX and deactivates the rest.
			for(int i = 0; i < MAX; i++)
			{
				if( i == CRT_INDEX )
				transform.GetChild(i).gameObject.SetActive(true);
				else
				transform.GetChild(i).gameObject.SetActive(false);
			}
			SetCarTitleText(CRT_INDEX);
			ArrowShoHide();
		}
		
		void ArrowShoHide()
		{
			// Child 0 is disabled at the lowest index and child 1 at the upper bound; both are
			// enabled in between.
			if(CRT_INDEX <= Constant.ZERO)
			{
				textCarTitle.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable = false;
				textCarTitle.GetChild(1).GetComponent<UnityEngine.UI.Button>().interactable = true;
				Constant.MOUSE_OVER = false;
			}
			else if(CRT_INDEX >= (MAX-Constant.DECAL_ONE))
			{
				textCarTitle.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable = true;
				textCarTitle.GetChild(1).GetComponent<UnityEngine.UI.Button>().interactable = false;	
				Constant.MOUSE_OVER = false;
			}
			else
			{
				textCarTitle.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable = true;
				textCarTitle.GetChild(1).GetComponent<UnityEngine.UI.Button>().interactable = true;
			}
		}
		
		void SetCarTitleText(int index)
		{
			// CAR_TITLE is indexed by car index and must have an entry for each child.
			textCarTitle.GetComponent<UnityEngine.UI.Text>().text = Constant.CAR_TITLE[index];
		}
		void Update ()
		{			
		}
}
