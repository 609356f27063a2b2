/*
 * Pages a UIGrid's scroll view up or down by a screenful of rows with a spring animation, allowing
 * at most two pages up from the start before MoveDown must bring it back.
 */
using UnityEngine;
/// <summary>
/// Moves objects laid out using a UIGrid by a certain number of elements when clicked.
/// </summary>

[AddComponentMenu("Custom UI/Elements/Scroll Pages")]
public class ScrollVertically : MonoBehaviour
{
	private UIScrollView scrollView;
	private int elementsPerPage;
	private int currentScrolledElements;
	private Vector3 startingScrollPosition;
	public float springStrength = 8f;
	private int upScroll ;
	private int maxUpScroll = 2;
	private UIGrid grid;
	
	void Start()
	{
		upScroll = 0;
		if(scrollView == null)
		{
			scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
			
			if(scrollView == null)
			{
				enabled = false;
				return;
			}
			grid =  GetComponent<UIGrid>();
			// This counts the whole rows that fit in the clip height, truncated: a 600-high clip
			// with 150-high cells gives 4.
			elementsPerPage = (int)(scrollView.panel.clipRange.z/grid.cellHeight);
			currentScrolledElements= 0;
			startingScrollPosition = scrollView.panel.cachedTransform.localPosition;
		}
	}
	// Update is called once per frame
	void Update (){
	
	}



	void OnEnable(){

		// Re-enabling resets only the page counter; currentScrolledElements keeps its value.
		upScroll = 0;
	}

	void MoveBy (Vector3 target)
	{
		if(scrollView != null && scrollView.panel != null)
		{
			// The target is always measured from the position captured in Start, not the current
			// one. With 4 rows of 150, one MoveUp makes the count -4 and the height -600, so the
			// target sits 600 above the start in y.
			SpringPanel.Begin(scrollView.panel.cachedGameObject, startingScrollPosition - target, springStrength);
		}
	}

	public void MoveUp()
	{
		if(upScroll < maxUpScroll){
			upScroll++;
			if(scrollView != null && scrollView.panel != null)
			{
				currentScrolledElements -= elementsPerPage;
				if(currentScrolledElements > this.transform.childCount-elementsPerPage){
					currentScrolledElements = this.transform.childCount-elementsPerPage;
				}
				float scrolledHeight = grid.cellHeight*currentScrolledElements;
				Vector3 delta = new Vector3(0f, scrolledHeight, 0f);
				
				MoveBy(delta);
			}
		}
	}
	public void MoveDown()
	{
		if(upScroll > 0){
			upScroll--;
			if(scrollView != null && scrollView.panel != null)
			{
				
				currentScrolledElements += elementsPerPage;
				float scrolledHeight = grid.cellHeight*currentScrolledElements;
				Vector3 delta = new Vector3(0f, scrolledHeight, 0f);
				
				MoveBy(delta);
			}
		}
	}
	
}
