/*
 * Drives a country finder window with a searchable grid and up to ten favourites. On first enable
 * it caches scene objects and builds 195 grid entries from a prefab; later enables recentre the
 * window, reload favourites and join the Administrator's open-window event. Search and list-all
 * fill the grid through one coroutine handle, stopping any fill still running so two never write
 * the same entries. Favourites live in listFavorites, counted by favCounter, and each change
 * redraws the favourite slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FindWindow : MonoBehaviour
{
    private Administrator Admin;
    public GameObject PREFcList;
    private GameObject OBJcountryListView;
    public GameObject OBJCLEmphasizer;
    public GameObject OBJfavEmphasizer;

    /// <summary>
    /// Index is the grid slot, and the three arrays below share it; after a search, slot i may hold
    /// any country code.
    /// </summary>
    private GameObject[] OBJCList = new GameObject[195];
    private UILabel[] L_CList = new UILabel[195];
    private CListButton[] CListButtonScript = new CListButton[195];
    private UISprite[] clFlagSprite = new UISprite[195];

    /// <summary>
    /// Ten favourite slots, filled in listFavorites order by LoadFavoritesCo.
    /// </summary>
    private GameObject[] OBJfavC = new GameObject[10];
    private UILabel[] favCLabel = new UILabel[10];
    private FavCButton[] favCButtonScript = new FavCButton[10];
    private UISprite[] favFlagSprite = new UISprite[10];

    private UILabel L_InputText;

    private UIScrollView CountryListViewScrollView;

    private int favCounter; //Add Favorite Counter
    private UILabel L_favCounter;

    public List<int> listFavorites = new List<int>();
    /// <summary>
    /// Country code compared against each favourite slot's previous code when favourites are
    /// redrawn.
    /// </summary>
    public int countryCodeToGo;


    /// <summary>
    /// True until the first OnEnable has done its one-time setup.
    /// </summary>
    private bool first = true;

    /// <summary>
    /// Handle of the running grid fill, so a new fill can stop the old one.
    /// </summary>
    private Coroutine fillRoutine;

    void OnEnable()
    {
        // The first enable only builds the UI; it neither loads favourites nor subscribes to the
        // event.
        if (first)
        {
            first = false;
            Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();

            OBJcountryListView = GameObject.Find("CountryListView");
            CountryListViewScrollView = OBJcountryListView.GetComponent<UIScrollView>();
            L_InputText = GameObject.Find("FindInputLabel").GetComponent<UILabel>();
            OBJCLEmphasizer = GameObject.Find("CLEmphasizer");
            OBJCLEmphasizer.transform.localScale = Vector3.one;
            OBJCLEmphasizer.SetActive(false);
            OBJfavEmphasizer = GameObject.Find("FavEmphasizer");
            OBJfavEmphasizer.transform.localScale = Vector3.one;
            OBJfavEmphasizer.SetActive(false);

            L_favCounter = GameObject.Find("FavoriteCount").GetComponent<UILabel>();

            // Favourite slots must be named FavC1 to FavC10, each with a label, a FavCButton and a
            // flag sprite as its first child.
            for (int i = 0; i < 10; i++)
            {
                OBJfavC[i] = GameObject.Find("FavC" + (i + 1).ToString());
                favCButtonScript[i] = OBJfavC[i].GetComponent<FavCButton>();
                favCLabel[i] = OBJfavC[i].GetComponent<UILabel>();
                favFlagSprite[i] = OBJfavC[i].transform.GetChild(0).GetComponent<UISprite>();
                OBJfavC[i].SetActive(false);
            }

            int countryCount = 195;
            for (int i = 0; i < countryCount; i++)
            {
                // Each clone is spawned off-screen at x 20000, found by its default name and
                // renamed at once, so the next Find returns the new clone.
                Instantiate(PREFcList, new Vector3(20000, 0, 0), Quaternion.Euler(0, 0, 0));
                OBJCList[i] = GameObject.Find("CList(Clone)");
                OBJCList[i].name = "CList" + i.ToString();
                OBJCList[i].transform.parent = OBJcountryListView.transform;
                OBJCList[i].transform.localScale = Vector3.one;

                CListButtonScript[i] = OBJCList[i].GetComponent<CListButton>();
                CListButtonScript[i].myCode = i;
                L_CList[i] = OBJCList[i].GetComponent<UILabel>();
                clFlagSprite[i] = OBJCList[i].transform.GetChild(0).GetComponent<UISprite>();
                OBJCList[i].SetActive(false);
            }

            // Lays out three columns at x -235, 42.5 and 320; c counts rows and rises after each
            // third entry, so entry 3 sits in row 1 at y 140 - 60 = 80.
            int c = 0;
            for (int i = 0; i < countryCount; i++)
            {
                if (i % 3 == 0)
                { OBJCList[i].transform.localPosition = new Vector3(-235, 140 - c * 60); }
                else if (i % 3 == 1)
                { OBJCList[i].transform.localPosition = new Vector3(42.5f, 140 - c * 60); }
                else
                {
                    OBJCList[i].transform.localPosition = new Vector3(320, 140 - c * 60); c++;
                }
            }
        }
        else
        {
            gameObject.transform.localPosition = Vector3.zero;
            LoadFavorite();
            // Raising the event before subscribing keeps CloseFindWindow out of that raise.
            Admin.DoOpenWindowEvent();
            Admin.OpenWindowEvent += CloseFindWindow;
        }
    }

    void OnDisable()
    {
        // Pairs with the subscription in OnEnable so handlers don't pile up across openings.
        Admin.OpenWindowEvent -= CloseFindWindow;
        Admin.SpawnWindowEffect(gameObject.transform.position);
    }

    private void CloseFindWindow()
    {
        gameObject.SetActive(false);
    }


    void Start()
    {

    }

    public void StartSearching()
    {
        // Resets the scroll view before the results are laid out.
        CountryListViewScrollView.ResetPosition();
        int resultCount = 0;
        List<int> resultList = new List<int>();
        string inputtedText = L_InputText.text; //Get input text
        resultList = Admin.SearchCountry(inputtedText); //Receive result list
        resultCount = resultList.Count; //Count result coutry number
        // Stops a fill still running so it can't overwrite the new results.
        if (fillRoutine != null) { StopCoroutine(fillRoutine); }
        fillRoutine = StartCoroutine(SearchResultActivate(resultCount, resultList));
    }

    /// <summary>
    /// Hides all entries, then fills the first resultCount slots in result order, one every 0.01 s.
    /// </summary>
    IEnumerator SearchResultActivate(int resultCount, List<int> resultList)
    {
        for (int i = 0; i < OBJCList.Length; i++)
        {
            OBJCList[i].SetActive(false);
        }
        for (int i = 0; i < resultCount; i++)
        {
            // The wait comes before each entry, so even the first result appears after a delay.
            yield return new WaitForSeconds(0.01f);
            OBJCList[i].SetActive(true);
            CListButtonScript[i].myCode = resultList[i];
            // Names are keyed by code, underscore and language, e.g. code 12 gives "12_" followed
            // by Admin.language; the flag sprite is named by the bare code.
            L_CList[i].text = Admin.dicCountryName[resultList[i].ToString() + "_" + Admin.language]; //Set country name to label
            clFlagSprite[i].spriteName = resultList[i].ToString();
        }
    }

    public void ListAllCountries()
    {
        if (fillRoutine != null) { StopCoroutine(fillRoutine); }
        fillRoutine = StartCoroutine(ListAllCountriesCo());
    }

    /// <summary>
    /// Gives every slot its own index as code again, undoing any search reassignment; here the wait
    /// follows each entry.
    /// </summary>
    IEnumerator ListAllCountriesCo()
    {
        CountryListViewScrollView.ResetPosition();
        for (int i = 0; i < OBJCList.Length; i++)
        {
            OBJCList[i].SetActive(false);
        }
        for (int i = 0; i < OBJCList.Length; i++)
        {
            OBJCList[i].SetActive(true);
            CListButtonScript[i].myCode = i;
            L_CList[i].text = Admin.dicCountryName[i.ToString() + "_" + Admin.language];
            clFlagSprite[i].spriteName = i.ToString();
            yield return new WaitForSeconds(0.01f);
        }
    }

    public void LoadFavorite()
    {
        StartCoroutine(LoadFavoritesCo());
    }

    /// <summary>
    /// Hides all ten slots, then shows the first listFavorites.Count of them in list order, one
    /// every 0.02 s.
    /// </summary>
    private IEnumerator LoadFavoritesCo()
    {
        for (int i = 0; i < 10; i++)
        {
            OBJfavC[i].SetActive(false);
            // Uses the slot's code from before this redraw; a match hides the favourite
            // emphasizer.
            if (favCButtonScript[i].myCode == countryCodeToGo)
            {
                OBJfavEmphasizer.SetActive(false);
            }
        }

        if (listFavorites.Count > 0)
        {
            for (int i = 0; i < listFavorites.Count; i++)
            {
                OBJfavC[i].SetActive(true);

                favCLabel[i].text = Admin.dicCountryName[listFavorites[i] + "_" + Admin.language]; //Set favorite country name
                favCButtonScript[i].myCode = listFavorites[i];
                favFlagSprite[i].spriteName = listFavorites[i].ToString();
                yield return new WaitForSeconds(0.02f);
            }
        }
    }

    /// <summary>
    /// Adds only while the country-list emphasizer is visible and fewer than ten are stored; the
    /// same code can be added twice.
    /// </summary>
    public void AddFavorite(int cCode)
    {
        if (OBJCLEmphasizer.activeInHierarchy && favCounter < 10)
        {
            listFavorites.Add(cCode);
            favCounter++;
            // The label reads, for example, "3 / 10".
            L_favCounter.text = favCounter.ToString() + " / 10";
            LoadFavorite();
        }
    }

    /// <summary>
    /// Acts only while the favourite emphasizer is visible and removes the first occurrence of
    /// cCode; a code not in the list leaves the count as it is but still redraws the slots.
    /// </summary>
    public void RemoveFavorite(int cCode)
    {
        if (OBJfavEmphasizer.activeInHierarchy)
        {
            int indexToRemove = 0;
            if (listFavorites.Contains(cCode))
            {
                indexToRemove = listFavorites.IndexOf(cCode);
                listFavorites.RemoveAt(indexToRemove);
                favCounter--;
                L_favCounter.text = favCounter.ToString() + " / 10";
            }
            LoadFavorite();
        }
    }
}
