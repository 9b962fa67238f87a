// Hunt types as DeerAIScript compares them with MissionManager.Hunt_type.
/*
 * MissionManager numbers its hunt tabs 1 progression, 2 cash, 3 invitational, 4 tournament;
 * Legendary is the fourth.
 */

public enum HuntType {
	Progreesion = 1,
	Cash = 2,
	Invitation = 3,
	Legendary = 4
}
