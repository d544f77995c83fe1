name = "car"
vehicle_types = { "vehicle", "motor_vehicle", "motorcar" }

speed_profile = {
	["motorway"] = 120,
	["motorway_link"] = 80,
	["trunk"] = 100,
	["trunk_link"] = 70,
	["primary"] = 90,
	["primary_link"] = 60,
	["secondary"] = 70,
	["secondary_link"] = 50,
	["tertiary"] = 60,
	["tertiary_link"] = 40,
	["unclassified"] = 50,
	["residential"] = 30,
	["living_street"] = 10,
	["service"] = 20,
	["road"] = 30,
	["track"] = 15
}

profiles = {
	{ name = "", metric = "time" },
	{ name = "shortest", metric = "distance" }
}
