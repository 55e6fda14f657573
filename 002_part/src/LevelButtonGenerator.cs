/*
 * Builds three pages of level buttons in Start, one per startingPoint transform. Each page is a
 * noOfRows by noOfColumns grid laid out leftward and downward by xGap and yGap. A running count
 * numbers the buttons across all pages, so with 3×5 grids the second page starts at index 15.
 */
using UnityEngine;

public class LevelButtonGenerator : MonoBehaviour {
	
	
	public GameObject levelButtonPrefab;
	public int noOfRows = 3;
	public int noOfColumns = 5;
	
	public float xGap = 1f;
	public float yGap = 1f;
	
	public Transform[] startingPoint;
	
	private int count; 
	private int counter;
	// Use this for initialization
	void Start () 
	{
		for(int i=0;i<3;i++)
		{
			PopulateButtons(counter);
			counter++;
		}
		
	}
	
	void PopulateButtons(int counter)
	{
		
		for(int i=0;i<noOfRows;i++)
		{
			for(int j=0;j<noOfColumns;j++)
			{
				GenerateButton(j,i);
				count++;
			}		
		}
		
	}
	
	
	void GenerateButton(int xIndex,int yIndex)
	{
		
		// The page origin comes from the counter field, which Start advances after each page, not
		// from the parameter. startingPoint needs at least three entries.
		Vector3 startingPos = 
			new Vector3(startingPoint[counter].position.x - (xIndex*xGap),
		startingPoint[counter].position.y - (yIndex*yGap),
		0);
		
		GameObject levelButton = Instantiate(levelButtonPrefab,startingPos,Quaternion.identity) as GameObject;
		levelButton.GetComponent<LevelButton>().ApplySettings(count);
		levelButton.transform.parent = transform;
	}
	
}
