/*
 * Scrolls the texture offset of one material on this object's renderer every physics step, so the
 * texture appears to move. With front set it moves vertically, reversed by backward; otherwise it
 * moves horizontally, reversed by ToLeft.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour
{
	
	public bool StartAnimation=true;
    public bool ToLeft;
    public bool backward;
    public bool front;
   
	public float AnimationSpeed=1f;
	public float offset;
	public int indexValue;
	
	void FixedUpdate(){
		// Grows with game time and wraps at 10, e.g. AnimationSpeed 2 after 3 s gives 6.
		offset=Time.time*AnimationSpeed%10f;
			
		if (front) 
		{
			if(backward)
			{
			offset*=-1.0f;
			}
			// Only the y component is replaced; x keeps whatever value the material already had.
			renderer.materials[indexValue].mainTextureOffset=new Vector2(renderer.materials[indexValue].mainTextureOffset.x,offset);
			if(offset>=10f|| offset<=-10f)
			{
			offset=0;
			}
		}
		
		else 
		{
			if(ToLeft)
			{
			offset*=-1.0f;
			}
			// Only the x component is replaced; y keeps the material's current value.
			renderer.materials[indexValue].mainTextureOffset=new Vector2(offset,renderer.materials[indexValue].mainTextureOffset.y);
			if(offset>=10f|| offset<=-10f)
			{
			offset=0;
			}
		}
	}
}
