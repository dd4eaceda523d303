/*
 * HTTP method used for requests: GET, POST or DELETE.
 */
using UnityEngine;

public enum FB_HttpMethod
{
	GET,
	POST,
	DELETE
}
