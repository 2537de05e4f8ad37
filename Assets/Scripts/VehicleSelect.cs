using UnityEngine;

[System.Serializable]
public class VehicleSelect : MonoBehaviour
{

    public GameObject[] vehicles;				//Director creates array array of possible vehicles
    public GUISkin nextButtonSkin;				//GUI button skin for next button
    public GUISkin previousButtonSkin;			//GUI button skin for previous button
    public GUISkin acceptButtonSkin;			//GUI button skin for accept button
    public GUISkin titleSkin;					//GUI text title skin for Scene Title
    public GUISkin pocketChangeSkin;
    public Texture ressag;
    public Texture ressol;
    public Texture acept;
    public Texture back;

    private int currentVehicleIndex=0;					//int value for current vehicle
    private int previousVehicleIndex=0;				//int value for previous vehicle
    private GameObject currentVehicle;			//GameObject of current vehicle
    private GameObject previousVehicle;			//GameObject of previous vehicle
    private float vehicleSelectTime;



    void Start()
    {

        vehicleSelectTime = 0;					//resets select time when starting
        // This must fill currentVehicle before the next line. An empty vehicles array throws here
        // at vehicles[0].
        resetVehiclePositions();				//function resets all vehicles to starting locations

        // camera position for first car
        currentVehicle.transform.position = new Vector3(Camera.main.transform.position.x, currentVehicle.transform.position.y, currentVehicle.transform.position.z);
    }

    public void resetVehiclePositions()
    {
        // A reset always selects the first vehicle.
        currentVehicleIndex = 0;											//resets current vehicle int value to 0
        previousVehicleIndex = 0;											//resets previous vehicle int value to 0
        currentVehicle = vehicles[currentVehicleIndex];					    //takes current vehicle index and stores vehicle gameobject associated with it
        previousVehicle = vehicles[previousVehicleIndex];				    //takes previous vehicle index and stores vehicle gameobject associated with it

        //loop sets all other vehicles in array to backstage
        for (int i = 0; i < vehicles.Length; i++)
        {
            // if not the current vehicle index
            if (i != currentVehicleIndex)
            {
                // get other vehicle
                GameObject otherVehicle = vehicles[i];
                //if below current vehicle index
                if (i < currentVehicleIndex)
                {
                    //move lower vehicle to left
                    float xPos = (-30 * (i + 1));

                    Vector3 otherCarVect = otherVehicle.transform.position;
                    otherCarVect.x = xPos;

                    otherVehicle.transform.position = otherCarVect;
                }
                    //if above
                else if (i > currentVehicleIndex)
                {
                    //move higher vehicle to right
                    float xPos = (30 * (i + 1));

                    // Only x changes; y and z keep their scene placement. For example, vehicle 2
                    // goes to x = 90.
                    Vector3 otherCarVect =otherVehicle.transform.position;
                    otherCarVect.x = xPos;

                    otherVehicle.transform.position = otherCarVect;
                }
                    
            }
        }
    }

    public void updateVehiclePosition()
    {
        
            // desired position
        if (currentVehicle.transform.position.x != Camera.main.transform.position.x)
        {
            // Easing at 4 * deltaTime closes about 6.7% of the gap per frame at 60 fps. The
            // selected car settles 1 unit below and 10 units ahead in world z of the camera.
            float xPos = Mathf.Lerp(currentVehicle.transform.position.x, Camera.main.transform.position.x, 4f * Time.deltaTime);
            Vector3 currentCarVector = currentVehicle.transform.position;
            currentCarVector.x = xPos;
            currentVehicle.transform.position = currentCarVector;
        }
        if (currentVehicle.transform.position.y != Camera.main.transform.position.y - 1f)
        {
            float yPos = Mathf.Lerp(currentVehicle.transform.position.y, Camera.main.transform.position.y - 1, 4f * Time.deltaTime);
            Vector3 currentCarVector = currentVehicle.transform.position;
            currentCarVector.y = yPos;
            currentVehicle.transform.position = currentCarVector;
        }
        if (currentVehicle.transform.position.z != Camera.main.transform.position.z + 10)
        {
            float zPos = Mathf.Lerp(currentVehicle.transform.position.z, Camera.main.transform.position.z + 10, 4f * Time.deltaTime);
            Vector3 currentCarVector = currentVehicle.transform.position;
            currentCarVector.z = zPos;
            currentVehicle.transform.position = currentCarVector;
        }

        // Other cars move only after the selection has changed. They ease at 0.5 * deltaTime,
        // slower than the selected car. With camera x 0 and current index 1, car 3 heads to 120
        // and car 0 to -30.
        if (previousVehicleIndex != currentVehicleIndex)
        {
            for (int i = 0; i < vehicles.Length; i++)
            {
                if (i != currentVehicleIndex)
                {
                    GameObject otherCar = vehicles[i];
                    if (i > currentVehicleIndex)
                    {
                        if (otherCar.transform.position.x != Camera.main.transform.position.x + (30 * (i + 1)))
                        {
                            float xPos = Mathf.Lerp(otherCar.transform.position.x, Camera.main.transform.position.x + (30 * (i + 1)), 0.5f * Time.deltaTime);
                            Vector3 otherCarVect = otherCar.transform.position;
                            otherCarVect.x = xPos;
                            otherCar.transform.position = otherCarVect;
                        }
                    }
                    else
                    {
                        if (otherCar.transform.position.x != Camera.main.transform.position.x - (30 * (i + 1)))
                        {
                            float xPos = Mathf.Lerp(otherCar.transform.position.x, Camera.main.transform.position.x - (30 * (i + 1)), 0.5f * Time.deltaTime);
                            Vector3 otherCarVect = otherCar.transform.position;
                            otherCarVect.x = xPos;
                            otherCar.transform.position = otherCarVect;
                        }
                    }
                }
            }
        }
        
    }
	
	// Update is called once per frame
	void Update () {

        updateVehiclePosition();
        
	}

    void OnGUI()
    {

        GUI.skin = nextButtonSkin;
        if (GUI.Button(new Rect(Screen.width - 65, (Screen.height / 2) - 30, 60, 60),ressag))
        {									//next button
            // vehicleSelectTime allows at most one step per second, because a successful step
            // pushes it one second ahead.
            if (vehicleSelectTime <= Time.time)													//if the selection delay has passed
            {
                previousVehicleIndex = currentVehicleIndex;						//currentvehicleindex becomes previousvehicleindex
                currentVehicleIndex++;											//and then add one to make next index
                // Stepping past the last vehicle wraps to the first and lays the row out again.
                if (currentVehicleIndex >= vehicles.Length)											// if current vehicle index is not below amount of vehicles
                {
                    currentVehicleIndex = 0;										//set to 0
                    previousVehicleIndex = vehicles.Length - 1;
                    resetVehiclePositions();						//reset vehicle positions on backstage
                }
                previousVehicle = vehicles[previousVehicleIndex];					// takes previous vehicle index and retrieves it from the vehicle array
                currentVehicle = vehicles[currentVehicleIndex];						// takes current vehicle index and retrieves it from the vehicle array
                vehicleSelectTime = Time.time + 1;									//adds 1 second
            }
        }
        GUI.skin = previousButtonSkin;
        if (GUI.Button(new Rect(5, (Screen.height / 2) - 30, 60, 60), ressol))
        {                                      //previous button
            if (vehicleSelectTime <= Time.time)											//if the selection delay has passed
            {
                previousVehicleIndex = currentVehicleIndex;							//currentvehicleindex becomes previousvehicleindex
                currentVehicleIndex--;													//and then minus one to make previous index

                // Stepping back from the first vehicle does not wrap. The reset sets the index
                // back to 0, so the first vehicle stays selected.
                if (currentVehicleIndex < 0)													// if current vehicle index is below zero
                {
                    resetVehiclePositions();							//reset vehicle positions on backstage
                }
                previousVehicle = vehicles[previousVehicleIndex];						// takes previous vehicle index and retrieves it from the vehicle array
                currentVehicle = vehicles[currentVehicleIndex];							// takes current vehicle index and retrieves it from the vehicle array

                vehicleSelectTime = Time.time + 1;										//adds 1 second
            }
        }



        GUI.skin = titleSkin;

        GUI.skin = acceptButtonSkin;

            // The saved value is the array index under the key hangiaraba. Reordering vehicles in
            // the inspector changes which car a saved index refers to.
            if (GUI.Button(new Rect((Screen.width / 2) - 180, Screen.height - 80, 180, 65),acept))
            { //accept button
                //Accept Current Vehicle to be Used in Game
                        PlayerPrefs.SetInt("hangiaraba", currentVehicleIndex);
                Application.LoadLevel("main_menu");
            }
        if (GUI.Button(new Rect((Screen.width / 2) + 60, Screen.height- 80, 180, 65), back))
        { //back button
            Application.LoadLevel("anasayfa");
        }

        // Escape leaves the screen the same way the back button does.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("anasayfa");
        }
    }

    public void Main()
    {
    }
}
