/*
 * Reports 2D trigger contacts by tag: an obstacle tag raises OnFatality, otherwise a score tag
 * raises OnScore.
 */
using UnityEngine;
using System;

public class Player:MonoBehaviour {
	public event Action<GameObject> OnFatality;
	public event Action<GameObject> OnScore;

	public string[] obstacleTags;
	public string[] scoreTags;

	void OnTriggerEnter2D( Collider2D other ) {
		// An obstacle tag with no OnFatality subscriber falls through to the score check.
		if( Array.Exists( obstacleTags, delegate(string t) {
			return t == other.tag;
		}) && OnFatality != null ) {
			OnFatality( other.gameObject );
		} else if( Array.Exists( scoreTags, delegate(string t) {
			return t == other.tag;
		}) && OnScore != null ) {
			OnScore( other.gameObject );
		}
	}
}
