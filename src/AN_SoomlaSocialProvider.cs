/// <summary>
/// Social provider codes numbered 1 to 4 in declaration order.
/// </summary>
public enum AN_SoomlaSocialProvider
{
	FACEBOOK = 1, 
	TWITTER, 
	GOOGLE, 
	INSTAGRAM
}
