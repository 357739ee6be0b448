/*
 * Runs the scripts as a host would: adds the splash and ads controllers and plays two seconds,
 * prints the scene, then builds the game, preview, rotator, status and background objects, sets
 * their fields and PlayerPrefs, calls two methods and plays four more seconds before printing each
 * result.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays the host's part: builds the scenes, sets the fields as the inspector would, plays frames.
new GameObject("init").AddComponent<InitController>();
new GameObject("ads").AddComponent<BelranexAdsController>();
// At the stub's fixed 0.02 seconds a frame, this is 100 frames.
Engine.Run(2);
MonoBehaviour.print("Scene: " + SceneManager.activeScene);

// These are made after the first run, so no scene load during it can drop them.
new GameObject("game").AddComponent<Velrotra_linkDots.GameManager>();
var preview = new GameObject("preview").AddComponent<IconPreview>();
preview.icons = new[] { new Sprite(), new Sprite() };
var rotator = new GameObject("rotator").AddComponent<Rotator>();
rotator.rotateSpeed = 30;
rotator.rotatePosition = new Vector3(0, 0, 1);
var status = new GameObject("status").AddComponent<PurchaseStatus>();
status.Succesfull = new GameObject("succesfull");
status.Failed = new GameObject("failed");
status.Succesfull.SetActive(false);
status.Failed.SetActive(false);
var background = new GameObject("background").AddComponent<bgHider>();

PlayerPrefs.SetInt("adcount", 7);
PlayerPrefs.SetInt("showreward", 1);
background.hideBack();
status.ShowSuccess();
Engine.Run(4);

MonoBehaviour.print("Icons: " + preview.transform.childCount);
MonoBehaviour.print("Rotator z angle: " + rotator.transform.eulerAngles.z);
MonoBehaviour.print($"Success shown: {status.Succesfull.activeSelf}, failed shown: {status.Failed.activeSelf}");
MonoBehaviour.print("Background shown: " + background.gameObject.activeSelf);
MonoBehaviour.print($"adcount: {PlayerPrefs.GetInt("adcount")}, hints: {PlayerPrefs.GetInt("hints")}");
