/*
 * Loads an in-app purchase catalogue (JSON), its localization CSV and a sprite asset bundle,
 * either from the on-device cache or Resources copies or from versioned remote addresses. It then
 * builds a ServerControlPurchaser from the catalogue and hands a localized copy to listeners.
 * Awake sets the paths, reads the starter pack data and starts StartProcess, which picks a source,
 * runs DownloadData and waits on isDownloadDone. StartProcess then narrows the catalogue to the
 * NonPayer or Payer subtree, fills the price, popup and SKU maps, and builds the Purchaser. The
 * Purchaser's store callback runs ProcessData, which adds store prices, may write the cache, and
 * runs StartLocalize; that fires GetData and fires it again after each scene load. The static
 * strings serverControlFullJSON (whole catalogue), serverControlJSONData (the player's subtree)
 * and serverControlLocalizedJSON carry data between these steps.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Networking;
using SimpleJSON;
using System.IO;
using System.Linq;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using ArabicSupport;
using System.Collections;

public class ServerIAPHandler : MonoBehaviour
{
	/// <summary>
	/// Assigned only by the first Awake. A later instance does not replace it but still runs its
	/// own startup.
	/// </summary>
	public static ServerIAPHandler Instance;

	/// <summary>
	/// Holds the path CheckConnectionLost last restarted DownloadData with, so a lost connection
	/// switches to the local file only once; the timeout branch there does not look at it.
	/// </summary>
	private string localPath = string.Empty;
	public ServerControlPurchaser Purchaser;

	public PersistentStarterPack psp;
	public StarCollectClass starCollect;

	/// <summary>
	/// Receives the localized player subtree and AssetBundleSprites, from StartLocalize and again
	/// from InvokeGetDataMethod after each scene load.
	/// </summary>
	public Action<JSONNode, List<Sprite>> GetData;
	/// <summary>
	/// Invoked by InvokePurhcaseCompleted with the parsed player subtree, the store event and the
	/// filled PurchasedProduct.
	/// </summary>
	public Action<JSONNode, PurchaseEventArgs, PurchasedProduct> PurchaseComplete;

	public Action SceneLoaded;
	public Action SceneUnloaded;

	/// <summary>
	/// Raw bytes of the bundle last downloaded or loaded from Resources; WriteFilesToLocal stores
	/// them as the cached bundle.
	/// </summary>
	byte[] AssetBundleData;

	/// <summary>
	/// Each completed DownloadData appends the bundle's sprites here; nothing in this class clears
	/// the list.
	/// </summary>
	public static List<Sprite> AssetBundleSprites = new List<Sprite>();

	string serverControlDataLocalPath;
	string serverControlDataLivePath;

	string serverControlAssetBundleLocalPath;
	string serverControlAssetBundleLivePath;

	string serverControlLocalizationLocalPath;
	string serverControlLocalizationLivePath;

	/// <summary>
	/// CSV text last fed to LoadLocalizaton; WriteFilesToLocal caches it next to the catalogue.
	/// </summary>
	string serverControlLocalizationData;

	/// <summary>
	/// Set true only at the end of DownloadData; StartProcess and CheckConnectionLost wait on it,
	/// and StartCustom or a remote StartProcess pass sets it back to false.
	/// </summary>
	public bool isDownloadDone = false;



	/// <summary>
	/// True only after a remote download succeeds. It tells StartProcess to cache the files and to
	/// let ProcessData write again, and is reset once that Purchaser is built.
	/// </summary>
	bool isNewFile;

	/// <summary>
	/// The DownloadData enumerator currently running, kept so CheckConnectionLost can stop it
	/// before starting a local load.
	/// </summary>
	public IEnumerator coroutine = null;

	/// <summary>
	/// Set in Awake when the live and stored versions differ.
	/// </summary>
	public static bool checkOfferInNextSession = false;

	/// <summary>
	/// Goes up by one on each CheckConnectionLost loop while a remote download runs, and
	/// DownloadData resets it to zero.
	/// </summary>
	public float downloadTimer = 0;

	/// <summary>
	/// Holds the whole catalogue right after DownloadData, then only the player's subtree once
	/// StartProcess or ProcessData has narrowed it.
	/// </summary>
	public static string serverControlJSONData { get; set; }
	public static string serverControlLocalizedJSON { get; set; }
	/// <summary>
	/// Always the whole catalogue, with both NonPayer and Payer. GetSKUs, ProcessData and the cache
	/// rebuild read it.
	/// </summary>
	public static string serverControlFullJSON { get; set; }

	/// <summary>
	/// StartProcess fetches remotely only when this is not "-1" and differs from the stored
	/// version; it is also the version part of all three remote paths.
	/// </summary>
	public static string serverControlFileLiveVersion = "-1";

	/// <summary>
	/// Persisted in PlayerPrefs under "ServerControlVersion" with "1.0.0" as default, and saved on
	/// each set. It becomes the live version after a full cache write, and "0" after a parse
	/// failure so the next comparison differs.
	/// </summary>
	public string serverControlFileLocalVersion
	{
		get
		{
			return PlayerPrefs.GetString("ServerControlVersion", "1.0.0");
		}

		set
		{
			PlayerPrefs.SetString("ServerControlVersion", value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Keyed by skuName and rebuilt on every StartProcess pass; when a name appears twice, the
	/// first entry found is kept.
	/// </summary>
	public Dictionary<string, float> originalPriceInUsd;
	public Dictionary<string, string> popupIdsForMonetizationSwrve;

	/// <summary>
	/// Id and type for one SKU. Catalogue entries are added only when both are non-empty; starter
	/// pack entries are added without that check.
	/// </summary>
	public class SkuDataForSwrve
	{
		public string skuName;
		public string id;
		public string type;
	}

	public List<SkuDataForSwrve> listSkuDataForSwrves;

	void Awake()
	{
		// Keeps the component alive across scene loads, which StartLocalize's scene handlers and
		// their coroutines depend on.
		DontDestroyOnLoad(this);
		if (Instance == null)
		{
			Instance = this;
		}

		// With the default live value "-1" and the default stored "1.0.0", the strings differ, so
		// this is also true on a first launch.
		if (serverControlFileLiveVersion != serverControlFileLocalVersion)
		{
			checkOfferInNextSession = true;
		}

		// These must be set before StartProcess runs, because DownloadData picks its branch by
		// comparing its argument with serverControlDataLocalPath.
		serverControlDataLocalPath = Application.persistentDataPath + "/ServerControlData.txt";
		serverControlAssetBundleLocalPath = Application.persistentDataPath + "/servercontrolassetbundle";
		serverControlLocalizationLocalPath = Application.persistentDataPath + "/ServerControlLocalizedData.txt";

		setDownloadPath();

		ReadPersistentStarterPackData();

		coroutine = null;
		if (coroutine == null)
		{
			// Passing true forces the local cache or Resources, so startup never waits on the
			// network.
			StartCoroutine(StartProcess(true));
		}
	}

	/// <summary>
	/// Prefers the cached starter pack file in persistent data over the Resources copy, and records
	/// which one was used in fileExistAtPersistentPath. psp is parsed with JsonUtility only when
	/// the text is non-empty.
	/// </summary>
	public void ReadPersistentStarterPackData()
	{
		string path = Application.persistentDataPath + "/PersistentStarterPackData.txt";

		if (System.IO.File.Exists(path))
		{
			PersistentStarterPackSystem.fileExistAtPersistentPath = true;
			Global.persistentStarterPackData = System.IO.File.ReadAllText(path);
		}
		else
		{
			PersistentStarterPackSystem.fileExistAtPersistentPath = false;
			TextAsset txt = (TextAsset)Resources.Load("PersistentStarterPackData", typeof(TextAsset)) as TextAsset;
			if (txt == null)
				txt = (TextAsset)Resources.Load("PersistentStarterPackData", typeof(TextAsset)) as TextAsset;

			Global.persistentStarterPackData = txt.text.Trim();
		}

		if (!string.IsNullOrEmpty(Global.persistentStarterPackData))
		{
			psp = JsonUtility.FromJson<PersistentStarterPack>(Global.persistentStarterPackData);
		}
	}

	/// <summary>
	/// Puts the same live version string into the remote catalogue, asset bundle and localization
	/// addresses. StartProcess calls it again before a remote fetch, because the version may have
	/// changed since Awake.
	/// </summary>
	void setDownloadPath()
	{
		string version = serverControlFileLiveVersion;
		serverControlDataLivePath = "https://s3.amazonaws.com/pellevo/Food_Truck/Game+Config+Sheets/IAP/Android_" + version + "/ServerIAPConfigLive.txt";
		serverControlAssetBundleLivePath = "https://s3.amazonaws.com/pellevo/Food_Truck/Game+Config+Sheets/IAPAssets/Android_" + version + "/servercontrolassetbundleLive";
		serverControlLocalizationLivePath = "https://s3.amazonaws.com/pellevo/Food_Truck/Game+Config+Sheets/Localisation/V" + version + "/ServerControlLocalizedDataLive.txt";
	}

	/// <summary>
	/// True for the whole of StartProcess; StartCustom starts no new pass while it is set.
	/// </summary>
	public static bool isProcessRunning = false;

	/// <summary>
	/// On its first call after callOnce is armed, it clears isDownloadDone so a fresh pass can
	/// begin. The pass uses StartProcess(false), so it may fetch remotely.
	/// </summary>
	public void StartCustom()
	{

		if (callOnce)
		{
			callOnce = false;
			isDownloadDone = false;
		}


		if (!isDownloadDone && !isProcessRunning)
		{
			StartCoroutine(StartProcess(false));
		}
	}


	/// <summary>
	/// Polls once per second until isDownloadDone is set. While a remote download runs, a lost
	/// connection or about 100 ticks without finishing stops that download and restarts
	/// DownloadData on the local file.
	/// </summary>
	public IEnumerator CheckConnectionLost()
	{
		while (!isDownloadDone)
		{
			if (MenuSystem.CheckInternetConnection() == false && !isDownloadDone && isDownloadingFromServer)
			{
				if (!localPath.Equals(serverControlDataLocalPath))
				{
					if (coroutine != null)
					{
						StopCoroutine(coroutine);
					}
					coroutine = null;
					if (coroutine == null)
					{
						coroutine = DownloadData(serverControlDataLocalPath);
						localPath = serverControlDataLocalPath;
						StartCoroutine(coroutine);
					}
				}
			}

			if (isDownloadingFromServer == true)
			{
				// The loop waits one second per pass, so the restart below comes after about 101
				// seconds of remote download; DownloadData sets the count back to zero when it
				// starts.
				downloadTimer++;
				if (downloadTimer > 100)
				{
					downloadTimer = 0;
					if (coroutine != null)
					{
						StopCoroutine(coroutine);
					}
					coroutine = null;
					if (coroutine == null)
					{
						coroutine = DownloadData(serverControlDataLocalPath);
						localPath = serverControlDataLocalPath;
						StartCoroutine(coroutine);
					}
				}
			}
			yield return new WaitForSeconds(1);
		}
	}

	public static int downloadProgress1 = 0;
	public static int downloadProgress2 = 0;
	public static int downloadProgress3 = 0;

	/// <summary>
	/// True only during DownloadData's remote branch; CheckConnectionLost acts only while it is
	/// set.
	/// </summary>
	public bool isDownloadingFromServer = false;

	/// <summary>
	/// Public entry point that starts StartProcess as a coroutine on this component.
	/// </summary>
	public void StartProcessRef(bool shouldReadFromLocal)
	{
		StartCoroutine(StartProcess(shouldReadFromLocal));
	}



	/// <summary>
	/// Picks a source, waits for DownloadData, then narrows the catalogue, builds the price, popup
	/// and SKU maps, and creates the Purchaser. Each pass replaces Purchaser.
	/// </summary>
	IEnumerator StartProcess(bool shouldLoadFromLocal)
	{
		isProcessRunning = true;
		string path = string.Empty;

		// Example: stored "1.0.0" and live "1.0.1" while online gives the remote path; a live
		// value of "-1", or no connection, gives the local path.
		if (serverControlFileLocalVersion != serverControlFileLiveVersion && serverControlFileLiveVersion != "-1")
		{
			if (MenuSystem.CheckInternetConnection() == true)
			{
				isDownloadDone = false;
				setDownloadPath();
				path = serverControlDataLivePath;
			}
			else
			{
				path = serverControlDataLocalPath;
			}
		}
		else
		{

			path = serverControlDataLocalPath;
		}

		// The caller's request for local data overrides the version check.
		if (shouldLoadFromLocal)
		{
			isDownloadingFromServer = false;
			path = serverControlDataLocalPath;
		}

		try
		{
			// Any path other than serverControlDataLocalPath sends DownloadData into its remote
			// branch.
			coroutine = DownloadData(path);
			StopCoroutine(coroutine);
			StartCoroutine(coroutine);
		}
		catch (Exception)
		{
			path = serverControlDataLocalPath;
			coroutine = DownloadData(path);
			StopCoroutine(coroutine);
			StartCoroutine(coroutine);
		}

		// DownloadData sets isDownloadDone in both branches, including when a failed remote
		// download falls back to a local load.
		yield return new WaitUntil(() => isDownloadDone);
		isDownloadingFromServer = false;

		JSONNode _node;

		try
		{
			// Each pass starts from the full catalogue that its download kept: a pass that ran in the
			// meantime may have left only its subtree in serverControlJSONData.
			serverControlJSONData = serverControlFullJSON;
			_node = JSON.Parse(serverControlJSONData);
			// Zero purchases selects NonPayer, otherwise Payer. If the lookup yields an empty
			// string, the whole catalogue stays in _node.
			if (Global.noOfPurchasesDone == 0)
			{
				if (!string.IsNullOrEmpty(_node["NonPayer"].ToString()))
				{
					_node = _node["NonPayer"];
					// The subtree text replaces the catalogue text; serverControlFullJSON still
					// holds the whole catalogue.
					serverControlJSONData = _node.ToString(3);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(_node["Payer"].ToString()))
				{
					_node = _node["Payer"];
					serverControlJSONData = _node.ToString(3);
				}
			}
		}
		catch
		{
			// Setting the stored version to "0" makes it differ from the live version on later
			// checks.
			serverControlFileLocalVersion = "0";
			string failedJSON = serverControlFullJSON;
			// StartCoroutine runs the local branch right away up to its first yield, at the bundle
			// load, so serverControlFullJSON already holds the cached text when the next line
			// compares it.
			StartCoroutine(DownloadData(serverControlDataLocalPath));
			// When the cached file is the data that failed, the copy shipped in Resources is used.
			if (serverControlFullJSON == failedJSON)
			{
				serverControlJSONData = Resources.Load<TextAsset>("ServerControlData").ToString();
				serverControlFullJSON = serverControlJSONData;
			}
			// Here _node is the whole parsed text, not a Payer or NonPayer subtree.
			_node = JSON.Parse(serverControlJSONData);
		}



		// The three collections are rebuilt on every pass from whichever node was chosen above.
		originalPriceInUsd = new Dictionary<string, float>();
		popupIdsForMonetizationSwrve = new Dictionary<string, string>();
		listSkuDataForSwrves = new List<SkuDataForSwrve>();

		// All five keys must exist; otherwise the maps receive only the starter pack entries added
		// below.
		if (_node["iapMSData"] != null && _node["miniStoreTitle"] != null && _node["iapCoinsData"] != null && _node["iapGemsData"] != null && _node["iapSlotTextData"] != null)
		{
			// Reads iapMSData, iapCoinsData, iapGemsData and offerData in that order, so a skuName
			// found in an earlier array keeps that array's values.
			for (int childIter = 0; childIter < 4; childIter++)
			{
				string iapType = "iapMSData";
				if (childIter == 0)
				{
					iapType = "iapMSData";
				}
				else if (childIter == 1)
				{
					iapType = "iapCoinsData";
				}
				else if (childIter == 2)
				{
					iapType = "iapGemsData";
				}
				else if (childIter == 3)
				{
					iapType = "offerData";
				}


				for (int i = 0; i < _node[iapType].AsArray.Count; i++)
				{
					// Each of the three tries stands alone: a usdPrice that float.Parse rejects
					// drops only the price entry, not the popup id or the SKU record.
					try
					{
						if (!string.IsNullOrEmpty(_node[iapType][i]["usdPrice"].Value))
						{
							if (!originalPriceInUsd.ContainsKey(_node[iapType][i]["skuName"].Value))
							{
								originalPriceInUsd.Add(_node[iapType][i]["skuName"].Value, float.Parse(_node[iapType][i]["usdPrice"].Value));
							}
						}
					}
					catch (Exception)
					{

					}

					try
					{
						if (!string.IsNullOrEmpty(_node[iapType][i]["popUpId"].Value))
						{
							if (!popupIdsForMonetizationSwrve.ContainsKey(_node[iapType][i]["skuName"].Value))
							{
								popupIdsForMonetizationSwrve.Add(_node[iapType][i]["skuName"].Value, _node[iapType][i]["popUpId"].Value);
							}
						}
					}
					catch (Exception)
					{
					}

					SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();

					try
					{
						// A SKU record is kept only when both id and type are present.
						if (!string.IsNullOrEmpty(_node[iapType][i]["id"].Value) && !string.IsNullOrEmpty(_node[iapType][i]["type"].Value))
						{
							skuDataForSwrve.skuName = _node[iapType][i]["skuName"].Value;
							skuDataForSwrve.id = _node[iapType][i]["id"].Value;
							skuDataForSwrve.type = _node[iapType][i]["type"].Value;
							listSkuDataForSwrves.Add(skuDataForSwrve);
						}
					}
					catch (Exception)
					{

					}
				}
			}
		}

		// Starter pack entries come after the catalogue, so a catalogue SKU with the same name
		// keeps its catalogue values.
		SetPersistentStarterPackSkuDataForSwrve();

		// Data read locally builds a Purchaser whose callback does not write; freshly downloaded
		// data is cached first, and its callback writes again.
		if (!isNewFile)
		{
			Purchaser = new ServerControlPurchaser(
				GetSKUs(JSON.Parse(serverControlFullJSON), "iapMSData", "iapCoinsData", "iapGemsData", "offerData")
			)
			{
				// ProcessData replaces the node it receives with fresh NonPayer and Payer
				// subtrees, so the captured _node does not shape its result.
				StoreCallback = (controller, extensions) => ProcessData(_node, controller, extensions, false)
			};
		}
		else
		{
			// newNode gets its NonPayer and Payer entries reassigned from a fresh parse;
			// afterwards _node is the Payer subtree, which the callback below captures.
			JSONNode newNode = JSONNode.Parse(serverControlFullJSON);
			for (int childIter = 0; childIter < 2; childIter++)
			{
				if (childIter == 0)
				{
					_node = JSON.Parse(serverControlFullJSON)["NonPayer"];
					newNode["NonPayer"] = _node;
				}
				else
				{
					_node = JSON.Parse(serverControlFullJSON)["Payer"];
					newNode["Payer"] = _node;
				}
			}

			// Stores the catalogue as indented text along with the downloaded bundle and CSV; on
			// success, the stored version becomes the live version.
			WriteFilesToLocal(newNode.ToString(3), AssetBundleData);

			Purchaser = new ServerControlPurchaser(
				GetSKUs(JSON.Parse(serverControlFullJSON), "iapMSData", "iapCoinsData", "iapGemsData", "offerData")
			)
			{
				StoreCallback = (controller, extensions) => ProcessData(_node, controller, extensions, true)
			};
			// Reset so a later local pass does not treat the data as new.
			isNewFile = false;
		}
		isProcessRunning = false;
	}

	/// <summary>
	/// Walks the twelve starter pack lists (Escalate and Large, cycles 1 and 2, days 1 to 3). For
	/// each entry whose skuName is not yet in originalPriceInUsd, it adds the price, the popup id
	/// and a SKU record together.
	/// </summary>
	private void SetPersistentStarterPackSkuDataForSwrve()
	{
		// psp stays null when the starter pack text was empty, and then nothing is added.
		if (psp == null)
		{
			return;
		}
		for (int i = 0; i < psp.Escalate_Cycle1_Day1.Count; i++)
		{
			// Only the price map is checked, so whether a SKU counts as present depends on
			// originalPriceInUsd alone.
			if (!originalPriceInUsd.Keys.Contains(psp.Escalate_Cycle1_Day1[i].skuName))
			{
				originalPriceInUsd.Add(psp.Escalate_Cycle1_Day1[i].skuName, float.Parse(psp.Escalate_Cycle1_Day1[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Escalate_Cycle1_Day1[i].skuName, psp.Escalate_Cycle1_Day1[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Escalate_Cycle1_Day1[i].id;
				skuDataForSwrve.skuName = psp.Escalate_Cycle1_Day1[i].skuName;
				skuDataForSwrve.type = psp.Escalate_Cycle1_Day1[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Escalate_Cycle1_Day2.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Escalate_Cycle1_Day2[i].skuName))
			{
				originalPriceInUsd.Add(psp.Escalate_Cycle1_Day2[i].skuName, float.Parse(psp.Escalate_Cycle1_Day2[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Escalate_Cycle1_Day2[i].skuName, psp.Escalate_Cycle1_Day2[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Escalate_Cycle1_Day2[i].id;
				skuDataForSwrve.skuName = psp.Escalate_Cycle1_Day2[i].skuName;
				skuDataForSwrve.type = psp.Escalate_Cycle1_Day2[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Escalate_Cycle1_Day3.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Escalate_Cycle1_Day3[i].skuName))
			{
				originalPriceInUsd.Add(psp.Escalate_Cycle1_Day3[i].skuName, float.Parse(psp.Escalate_Cycle1_Day3[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Escalate_Cycle1_Day3[i].skuName, psp.Escalate_Cycle1_Day3[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Escalate_Cycle1_Day3[i].id;
				skuDataForSwrve.skuName = psp.Escalate_Cycle1_Day3[i].skuName;
				skuDataForSwrve.type = psp.Escalate_Cycle1_Day3[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Escalate_Cycle2_Day1.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Escalate_Cycle2_Day1[i].skuName))
			{
				originalPriceInUsd.Add(psp.Escalate_Cycle2_Day1[i].skuName, float.Parse(psp.Escalate_Cycle2_Day1[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Escalate_Cycle2_Day1[i].skuName, psp.Escalate_Cycle2_Day1[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Escalate_Cycle2_Day1[i].id;
				skuDataForSwrve.skuName = psp.Escalate_Cycle2_Day1[i].skuName;
				skuDataForSwrve.type = psp.Escalate_Cycle2_Day1[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Escalate_Cycle2_Day2.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Escalate_Cycle2_Day2[i].skuName))
			{
				originalPriceInUsd.Add(psp.Escalate_Cycle2_Day2[i].skuName, float.Parse(psp.Escalate_Cycle2_Day2[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Escalate_Cycle2_Day2[i].skuName, psp.Escalate_Cycle2_Day2[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Escalate_Cycle2_Day2[i].id;
				skuDataForSwrve.skuName = psp.Escalate_Cycle2_Day2[i].skuName;
				skuDataForSwrve.type = psp.Escalate_Cycle2_Day2[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Escalate_Cycle2_Day3.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Escalate_Cycle2_Day3[i].skuName))
			{
				originalPriceInUsd.Add(psp.Escalate_Cycle2_Day3[i].skuName, float.Parse(psp.Escalate_Cycle2_Day3[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Escalate_Cycle2_Day3[i].skuName, psp.Escalate_Cycle2_Day3[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Escalate_Cycle2_Day3[i].id;
				skuDataForSwrve.skuName = psp.Escalate_Cycle2_Day3[i].skuName;
				skuDataForSwrve.type = psp.Escalate_Cycle2_Day3[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Large_Cycle1_Day1.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Large_Cycle1_Day1[i].skuName))
			{
				originalPriceInUsd.Add(psp.Large_Cycle1_Day1[i].skuName, float.Parse(psp.Large_Cycle1_Day1[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Large_Cycle1_Day1[i].skuName, psp.Large_Cycle1_Day1[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Large_Cycle1_Day1[i].id;
				skuDataForSwrve.skuName = psp.Large_Cycle1_Day1[i].skuName;
				skuDataForSwrve.type = psp.Large_Cycle1_Day1[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Large_Cycle1_Day2.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Large_Cycle1_Day2[i].skuName))
			{
				originalPriceInUsd.Add(psp.Large_Cycle1_Day2[i].skuName, float.Parse(psp.Large_Cycle1_Day2[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Large_Cycle1_Day2[i].skuName, psp.Large_Cycle1_Day2[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Large_Cycle1_Day2[i].id;
				skuDataForSwrve.skuName = psp.Large_Cycle1_Day2[i].skuName;
				skuDataForSwrve.type = psp.Large_Cycle1_Day2[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Large_Cycle1_Day3.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Large_Cycle1_Day3[i].skuName))
			{
				originalPriceInUsd.Add(psp.Large_Cycle1_Day3[i].skuName, float.Parse(psp.Large_Cycle1_Day3[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Large_Cycle1_Day3[i].skuName, psp.Large_Cycle1_Day3[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Large_Cycle1_Day3[i].id;
				skuDataForSwrve.skuName = psp.Large_Cycle1_Day3[i].skuName;
				skuDataForSwrve.type = psp.Large_Cycle1_Day3[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Large_Cycle2_Day1.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Large_Cycle2_Day1[i].skuName))
			{
				originalPriceInUsd.Add(psp.Large_Cycle2_Day1[i].skuName, float.Parse(psp.Large_Cycle2_Day1[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Large_Cycle2_Day1[i].skuName, psp.Large_Cycle2_Day1[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Large_Cycle2_Day1[i].id;
				skuDataForSwrve.skuName = psp.Large_Cycle2_Day1[i].skuName;
				skuDataForSwrve.type = psp.Large_Cycle2_Day1[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Large_Cycle2_Day2.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Large_Cycle2_Day2[i].skuName))
			{
				originalPriceInUsd.Add(psp.Large_Cycle2_Day2[i].skuName, float.Parse(psp.Large_Cycle2_Day2[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Large_Cycle2_Day2[i].skuName, psp.Large_Cycle2_Day2[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Large_Cycle2_Day2[i].id;
				skuDataForSwrve.skuName = psp.Large_Cycle2_Day2[i].skuName;
				skuDataForSwrve.type = psp.Large_Cycle2_Day2[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}

		for (int i = 0; i < psp.Large_Cycle2_Day3.Count; i++)
		{
			if (!originalPriceInUsd.Keys.Contains(psp.Large_Cycle2_Day3[i].skuName))
			{
				originalPriceInUsd.Add(psp.Large_Cycle2_Day3[i].skuName, float.Parse(psp.Large_Cycle2_Day3[i].usdPrice));
				popupIdsForMonetizationSwrve.Add(psp.Large_Cycle2_Day3[i].skuName, psp.Large_Cycle2_Day3[i].popUpId);

				SkuDataForSwrve skuDataForSwrve = new SkuDataForSwrve();
				skuDataForSwrve.id = psp.Large_Cycle2_Day3[i].id;
				skuDataForSwrve.skuName = psp.Large_Cycle2_Day3[i].skuName;
				skuDataForSwrve.type = psp.Large_Cycle2_Day3[i].type;
				listSkuDataForSwrves.Add(skuDataForSwrve);
			}
		}
	}

	/// <summary>
	/// The local branch reads the cache or Resources copies. Any other path runs the remote branch,
	/// which ignores its argument and fetches the three live paths in turn.
	/// </summary>
	IEnumerator DownloadData(string path)
	{
		// Clears the timer and flag so CheckConnectionLost does not act on a download that has
		// already been replaced.
		downloadTimer = 0;
		isDownloadingFromServer = false;
		if (path == serverControlDataLocalPath)
		{
			// The cached catalogue is used when present; otherwise the copy shipped in Resources.
			if (System.IO.File.Exists(serverControlDataLocalPath))
			{
				serverControlJSONData = System.IO.File.ReadAllText(serverControlDataLocalPath);
			}
			else
			{
				serverControlJSONData = Resources.Load<TextAsset>("ServerControlData").ToString();
			}

			// At this point both statics hold the whole catalogue; StartProcess narrows
			// serverControlJSONData afterwards.
			serverControlFullJSON = serverControlJSONData;

			if (File.Exists(serverControlLocalizationLocalPath))
			{
				using (StreamReader sr = new StreamReader(serverControlLocalizationLocalPath))
				{
					String line = sr.ReadToEnd();
					serverControlLocalizationData = line;
				}
			}
			else
			{
				serverControlLocalizationData = Resources.Load<TextAsset>("ServerControlLocalizedData").ToString();
			}
			// Localization is loaded before the sprites, so the CSV is ready by the time
			// isDownloadDone is set.
			LoadLocalizaton(serverControlLocalizationData);

			if (File.Exists(serverControlAssetBundleLocalPath))
			{
				byte[] byteData = System.IO.File.ReadAllBytes(serverControlAssetBundleLocalPath);
				AssetBundle _bundle = null;

				//DON'T MOVE THE CODE BELOW. THIS IS TO RESOLVE THE ISSUE OF (NULLPOINTEREXCEPTION ON LOAD BUNDLE). THANK YOU.

				AssetBundleRequest assets;
				// When LoadFromMemory returns null, the LoadAllAssetsAsync call throws and the
				// catch loads the bundle shipped in Resources instead.
				try
				{
					_bundle = AssetBundle.LoadFromMemory(byteData);
					assets = _bundle.LoadAllAssetsAsync<Sprite>();
				}
				catch (Exception)
				{
					TextAsset ta = Resources.Load<TextAsset>("servercontrolassetbundle");
					AssetBundleData = ta.bytes;
					_bundle = AssetBundle.LoadFromMemory(AssetBundleData);

					assets = _bundle.LoadAllAssetsAsync<Sprite>();
				}
				yield return assets;

				for (int i = 0; i < assets.allAssets.Length; i++)
				{
					AssetBundleSprites.Add(assets.allAssets[i] as Sprite);
				}
				// Unload(false) releases the bundle but keeps the sprites already loaded from it,
				// so the list stays usable.
				_bundle.Unload(false);


			}
			else
			{
				TextAsset ta = Resources.Load<TextAsset>("servercontrolassetbundle");
				AssetBundleData = ta.bytes;
				AssetBundle _bundle = AssetBundle.LoadFromMemory(AssetBundleData);
				AssetBundleRequest assets = _bundle.LoadAllAssetsAsync<Sprite>();
				yield return assets;

				for (int i = 0; i < assets.allAssets.Length; i++)
				{
					AssetBundleSprites.Add(assets.allAssets[i] as Sprite);
				}

				_bundle.Unload(false);
			}
			// Set only after the sprites are appended, so StartProcess wakes up to a complete
			// list.
			isDownloadDone = true;
			yield return null;
		}
		else
		{
			// Each of the three requests reports its own progress slot; they run one after
			// another, not in parallel.
			isDownloadingFromServer = true;
			UnityWebRequest www_server_control = UnityWebRequest.Get(serverControlDataLivePath);
			www_server_control.SendWebRequest();

			while (!www_server_control.isDone)
			{
				// downloadProgress runs from 0 to 1, so 0.42 is stored as 42.
				downloadProgress1 = (int)(www_server_control.downloadProgress * 100f);
				ChangeProgressText(downloadProgress1, downloadProgress2, downloadProgress3);
				yield return null;
			}
			downloadProgress1 = 100;
			yield return www_server_control;

			#region serverControlData
			serverControlJSONData = www_server_control.downloadHandler.text;
			serverControlFullJSON = serverControlJSONData;
			#endregion serverControlData

			#region localization
			UnityWebRequest www_localization = UnityWebRequest.Get(serverControlLocalizationLivePath);
			www_localization.SendWebRequest();

			while (!www_localization.isDone)
			{
				downloadProgress2 = (int)(www_localization.downloadProgress * 100f);
				ChangeProgressText(downloadProgress1, downloadProgress2, downloadProgress3);
				yield return null;
			}
			downloadProgress2 = 100;
			yield return www_localization;

			serverControlLocalizationData = www_localization.downloadHandler.text;
			LoadLocalizaton(serverControlLocalizationData);
			#endregion localization

			#region AssetBundles
			UnityWebRequest download_assetbundle = UnityWebRequest.Get(serverControlAssetBundleLivePath);
			download_assetbundle.SendWebRequest();

			while (!download_assetbundle.isDone)
			{
				downloadProgress3 = (int)(download_assetbundle.downloadProgress * 100f);
				ChangeProgressText(downloadProgress1, downloadProgress2, downloadProgress3);
				yield return null;
			}
			downloadProgress3 = 100;
			ChangeProgressText(downloadProgress1, downloadProgress2, downloadProgress3);
			yield return download_assetbundle;
			byte[] byteData = download_assetbundle.downloadHandler.data;
			AssetBundleData = null;
			AssetBundleData = byteData;

			// The bundle is loaded only when its request had no error. Any request error, or a
			// null bundle, falls back to a full local load and waits for it, and isNewFile stays
			// false so nothing is cached.
			AssetBundle _bundle = string.IsNullOrEmpty(download_assetbundle.error) ? AssetBundle.LoadFromMemory(byteData) : null;
			if (_bundle == null || !string.IsNullOrEmpty(www_server_control.error) || !string.IsNullOrEmpty(www_localization.error))
			{
				download_assetbundle.Dispose();
				yield return StartCoroutine(DownloadData(serverControlDataLocalPath));
				yield break;
			}
			yield return new WaitForEndOfFrame();

			AssetBundleRequest assets = _bundle.LoadAllAssetsAsync<Sprite>();
			yield return assets;

			for (int i = 0; i < assets.allAssets.Length; i++)
			{
				AssetBundleSprites.Add(assets.allAssets[i] as Sprite);
			}

			_bundle.Unload(false);
			download_assetbundle.Dispose();
			_bundle = null;
			#endregion

			// isNewFile is set before isDownloadDone, so StartProcess reads the new value when it
			// resumes.
			isNewFile = true;

			isDownloadDone = true;
		}
	}

	/// <summary>
	/// Puts the localized "loading" string on the loading label when ServerDataHandler and its
	/// label exist, shaping it with ArabicFixer when the old language is Arabic.
	/// </summary>
	private void ChangeProgressText(int progress1, int progress2, int progress3)
	{
		int total = (progress1 + progress2 + progress3) / 3;

		if (ServerDataHandler.instance != null && ServerDataHandler.instance.loadingText != null)
		{
			if (Global.oldLanguageSelected == "Arabic")
			{
				ServerDataHandler.instance.loadingText.text = ArabicFixer.Fix(Localization.Get("loading"), false, false);
			}
			else
			{
				ServerDataHandler.instance.loadingText.text = Localization.Get("loading");
			}
		}
	}

	/// <summary>
	/// Passes the CSV text as UTF-8 bytes to ServerControlLocalization.
	/// </summary>
	void LoadLocalizaton(string data)
	{
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);

		ServerControlLocalization.LoadCSV(bytes, false);
	}

	/// <summary>
	/// Writes the catalogue, the bundle and the CSV in that order. The stored version updates only
	/// if all three writes succeed; a thrown exception skips it and is swallowed, so the versions
	/// still differ afterwards.
	/// </summary>
	void WriteFilesToLocal(string val, byte[] data)
	{
		try
		{
			System.IO.File.WriteAllText(serverControlDataLocalPath, val);
			System.IO.File.WriteAllBytes(serverControlAssetBundleLocalPath, data);
			System.IO.File.WriteAllText(serverControlLocalizationLocalPath, serverControlLocalizationData);
			serverControlFileLocalVersion = serverControlFileLiveVersion;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// ProcessData arms it when the versions differ, and StartCustom uses it once to clear
	/// isDownloadDone.
	/// </summary>
	public static bool callOnce = true;

	/// <summary>
	/// Store callback. For the NonPayer and then the Payer subtree it writes each SKU's localized
	/// store price into "price", sets serverControlJSONData to the player's subtree, caches the
	/// files if asked, and starts localization.
	/// </summary>
	void ProcessData(JSONNode node, IStoreController controller, IExtensionProvider extension, bool shouldWriteToLocal)
	{
		JSONNode newNode = JSONNode.Parse(serverControlFullJSON);
		for (int childIter = 0; childIter < 2; childIter++)
		{
			if (childIter == 0)
			{
				node = JSON.Parse(serverControlFullJSON)["NonPayer"];
			}
			else
			{
				node = JSON.Parse(serverControlFullJSON)["Payer"];
			}

			// A subtree missing any of these five keys is copied over without prices.
			if (node["iapMSData"] != null && node["miniStoreTitle"] != null && node["iapCoinsData"] != null && node["iapGemsData"] != null && node["iapSlotTextData"] != null)
			{
				for (int typeIter = 0; typeIter < 4; typeIter++)
				{
					string iapType = "iapMSData";
					if (typeIter == 0)
					{
						iapType = "iapMSData";
					}
					else if (typeIter == 1)
					{
						iapType = "iapCoinsData";
					}
					else if (typeIter == 2)
					{
						iapType = "iapGemsData";
					}
					else if (typeIter == 3)
					{
						iapType = "offerData";
					}

					for (int i = 0; i < node[iapType].AsArray.Count; i++)
					{
						try
						{
							if (!string.IsNullOrEmpty(node[iapType][i]["skuName"].Value))
							{
								// A SKU the store cannot resolve makes this line throw, and the
								// catch leaves that entry's price as the catalogue had it.
								if (!string.IsNullOrEmpty(controller.products.WithStoreSpecificID(node[iapType][i]["skuName"].Value).metadata.localizedPriceString))
								{
									node[iapType][i]["price"].Value = controller.products.WithStoreSpecificID(node[iapType][i]["skuName"].Value).metadata.localizedPriceString;
								}
							}
						}
						catch
						{

						}
					}
				}
			}

			if (childIter == 0)
			{
				newNode["NonPayer"] = node;
			}
			else
			{
				newNode["Payer"] = node;
			}
		}

		#region WRITEFILE

		// Uses the same player rule as StartProcess but stores compact text, without indentation.
		if (Global.noOfPurchasesDone <= 0)
		{
			serverControlJSONData = newNode["NonPayer"].ToString();
		}
		else
		{
			serverControlJSONData = newNode["Payer"].ToString();
		}

		// Only the new-download callback writes, so the cached catalogue carries the store's
		// localized prices.
		if (shouldWriteToLocal)
		{
			WriteFilesToLocal(newNode.ToString(3), AssetBundleData);
		}

		// While the versions still differ, StartCustom may start another pass.
		if (serverControlFileLiveVersion != serverControlFileLocalVersion)
		{
			callOnce = true;
		}
		#endregion

		LocalizeData();
	}

	/// <summary>
	/// Lets only one StartLocalize wait at a time. It is cleared once the wait ends, so a later
	/// call can start another run.
	/// </summary>
	static bool isRunning = false;

	public void LocalizeData()
	{
		if (isRunning == false)
		{
			isRunning = true;
			StartCoroutine(StartLocalize());
		}
	}

	/// <summary>
	/// Refreshes the starter pack prices, then waits for usable subtree text. It swaps localization
	/// keys for translated text, keeps the result and hands it to GetData, then registers the scene
	/// handlers.
	/// </summary>
	IEnumerator StartLocalize()
	{
		if (PersistentStarterPackSystem.instance != null)
		{
			PersistentStarterPackSystem.instance.SetLocalizedPrices();
		}


		// Waits as long as the subtree text is the literal "null".
		yield return new WaitUntil(() => !serverControlJSONData.Equals("null"));
		isRunning = false;

		JSONNode node = JSON.Parse(serverControlJSONData);

		// Copies the game's current language so the lookups below translate into it.
		ServerControlLocalization.language = Localization.language;

		// Keys are replaced in place by their translations; only the first miniStoreTitle entry is
		// translated.
		if (node != null && node["iapMSData"] != null && node["miniStoreTitle"] != null)
		{
			for (int i = 0; i < node["iapMSData"].AsArray.Count; i++)
			{
				node["iapMSData"][i]["titleKey"] = ServerControlLocalization.Get(node["iapMSData"][i]["titleKey"]);
			}
			node["miniStoreTitle"][0]["Title"] = ServerControlLocalization.Get(node["miniStoreTitle"][0]["Title"]);
			node["miniStoreTitle"][0]["Description"] = ServerControlLocalization.Get(node["miniStoreTitle"][0]["Description"]);
			node["miniStoreTitle"][0]["OfferInfo"] = ServerControlLocalization.Get(node["miniStoreTitle"][0]["OfferInfo"]);
		}

		if (node != null && node["iapSlotTextData"] != null)
		{
			for (int i = 0; i < node["iapSlotTextData"].AsArray.Count; i++)
			{
				node["iapSlotTextData"][i]["Title"] = ServerControlLocalization.Get(node["iapSlotTextData"][i]["Title"]);
				node["iapSlotTextData"][i]["SubTitle"] = ServerControlLocalization.Get(node["iapSlotTextData"][i]["SubTitle"]);
				node["iapSlotTextData"][i]["ButtonText"] = ServerControlLocalization.Get(node["iapSlotTextData"][i]["ButtonText"]);
			}
		}

		if (node != null && node["autoPopupData"] != null)
		{
			for (int i = 0; i < node["autoPopupData"].AsArray.Count; i++)
			{
				node["autoPopupData"][i]["Title"] = ServerControlLocalization.Get(node["autoPopupData"][i]["Title"]);
				node["autoPopupData"][i]["SubTitle"] = ServerControlLocalization.Get(node["autoPopupData"][i]["SubTitle"]);
				node["autoPopupData"][i]["ButtonText"] = ServerControlLocalization.Get(node["autoPopupData"][i]["ButtonText"]);
				node["autoPopupData"][i]["EndingInText"] = ServerControlLocalization.Get(node["autoPopupData"][i]["EndingInText"]);
			}
		}

		if (node != null && node["offerData"] != null)
		{
			for (int i = 0; i < node["offerData"].AsArray.Count; i++)
			{
				node["offerData"][i]["offerEndPopup"] = ServerControlLocalization.Get(node["offerData"][i]["offerEndPopup"]);
			}
		}

		if (node != null)
		{
			// Kept so InvokeGetDataMethod can send the same localized data again after a scene
			// change.
			serverControlLocalizedJSON = node.ToString(3);
		}
		if (node != null && GetData != null)
		{
			GetData(node, AssetBundleSprites);
		}

		// The scene handlers are removed before being added, so each run keeps a single pair.
		SceneManager.sceneLoaded -= OnSceneLoadedHandler;
		SceneManager.sceneLoaded += OnSceneLoadedHandler;

		SceneManager.sceneUnloaded -= OnSceneUnloadedHandler;
		SceneManager.sceneUnloaded += OnSceneUnloadedHandler;
	}

	/// <summary>
	/// Starting the coroutine by name lets OnSceneUnloadedHandler stop it by name, which Unity
	/// allows only for coroutines started with a string.
	/// </summary>
	private void OnSceneLoadedHandler(Scene scene, LoadSceneMode mode)
	{
		StartCoroutine("InvokeGetDataMethod");
		if (SceneLoaded != null)
			SceneLoaded();
	}

	private void OnSceneUnloadedHandler(Scene currentScene)
	{
		// Cancels a pending GetData replay when its scene unloads.
		StopCoroutine("InvokeGetDataMethod");
		if (SceneUnloaded != null)
			SceneUnloaded();
	}

	/// <summary>
	/// Builds a Purchaser from the current full catalogue without any download. Its callback calls
	/// ProcessData without writing, and only when node is non-null; after the loop, node is the
	/// Payer subtree.
	/// </summary>
	public void initilaizeParserForServerIAP()
	{
		JSONNode newNode = JSONNode.Parse(serverControlFullJSON);
		JSONNode node = null;
		for (int childIter = 0; childIter < 2; childIter++)
		{
			if (childIter == 0)
			{
				node = JSON.Parse(serverControlFullJSON)["NonPayer"];
				newNode["NonPayer"] = node;
			}
			else
			{
				node = JSON.Parse(serverControlFullJSON)["Payer"];
				newNode["Payer"] = node;
			}
		}

		Purchaser = new ServerControlPurchaser(
				GetSKUs(JSON.Parse(serverControlFullJSON), "iapMSData", "iapCoinsData", "iapGemsData", "offerData")
		)
		{
			StoreCallback = (controller, extensions) =>
			{
				if (node != null)
					ProcessData(node, controller, extensions, false);
			}
		};
	}

	/// <summary>
	/// Creates a helper object with StartEventCheck and waits until its isStartCalled flag is set,
	/// then one more frame. It then sends the stored localized JSON and the sprites to GetData and
	/// destroys the helper.
	/// </summary>
	IEnumerator InvokeGetDataMethod()
	{
		GameObject _obj = new GameObject();
		_obj.AddComponent<StartEventCheck>();
		_obj.name = "StartCheck";

		if (_obj)
		{
			yield return new WaitUntil(() => _obj != null && _obj.GetComponent<StartEventCheck>().isStartCalled);

			yield return null;
			if (GetData != null)
			{
				GetData(JSON.Parse(serverControlLocalizedJSON), AssetBundleSprites);
			}

			Destroy(_obj);
		}
	}

	#region IAP stuff
	/// <summary>
	/// Reads the top-level children by position, 0 and 1, not by name, and gathers skuName from
	/// every listed array. Duplicates are dropped, keeping the order of first appearance; a SKU in
	/// both subtrees is returned once.
	/// </summary>
	public string[] GetSKUs(JSONNode node, params string[] key)
	{
		List<string> skuArray = new List<string>();

		for (int childIter = 0; childIter < 2; childIter++)
		{
			for (int j = 0; j < key.Length; j++)
			{
				for (int i = 0; i < node[childIter][key[j]].AsArray.Count; i++)
				{
					string sku = (string)node[childIter][key[j]][i]["skuName"];

					if (!skuArray.Contains(sku))
						skuArray.Add(sku);
				}
			}
		}
		return skuArray.ToArray(); ;
	}

	public void BuyConsumable(string sku)
	{
		// Purchaser must first be built by StartProcess or initilaizeParserForServerIAP.
		Purchaser.BuyProductID(sku);
	}

	/// <summary>
	/// Searches every entry under every top-level key of the player's subtree for a skuName that
	/// matches the purchased id exactly (ordinal). When several entries match, the last one fills
	/// prod.
	/// </summary>
	public void InvokePurhcaseCompleted(PurchaseEventArgs e)
	{
		// By the time purchases happen, ProcessData has narrowed this text to the player's
		// subtree, with prices added.
		SimpleJSON.JSONNode _node = JSON.Parse(serverControlJSONData);

		PurchasedProduct prod = new PurchasedProduct();
		for (int i = 0; i < _node.keys.ToList().Count; i++)
		{
			for (int j = 0; j < _node[i].keys.ToList().Count; j++)
			{
				if (string.Equals(e.purchasedProduct.definition.id, _node[i][j]["skuName"].Value, System.StringComparison.Ordinal))
				{
					prod.ID = (string)_node[i][j]["id"];
					prod.SKU = (string)_node[i][j]["skuName"];
					prod.Type = (string)_node[i][j]["type"];
					// Rewards are base times multiplier plus bonus: coinRewarded 100,
					// offerMultipier 2 and offerCoinRewarded 50 give "250"; gems follow the same
					// rule.
					prod.RewardCoins = ((int.Parse((string)_node[i][j]["coinRewarded"]) * int.Parse((string)_node[i][j]["offerMultipier"])) + int.Parse((string)_node[i][j]["offerCoinRewarded"])).ToString();
					prod.RewardGems = ((int.Parse((string)_node[i][j]["gemRewarded"]) * int.Parse((string)_node[i][j]["offerMultipier"])) + int.Parse((string)_node[i][j]["offerGemRewarded"])).ToString();
					prod.Price = _node[i][j]["price"].Value;
				}
			}
		}

		// prod is passed even when nothing matched, with its fields left unset.
		if (PurchaseComplete != null)
		{
			PurchaseComplete(_node, e, prod);
		}
	}

	public MonoBehaviour GetMonoBehaviour()
	{
		return this;
	}

	#endregion
}
